namespace TALMEVEL.CAPI.ErrorHandling
{
    /// <summary>
    /// One error of a sync run: its text and how it is to be reported.
    /// </summary>
    public class SyncErrorWrapper
    {
        public SyncErrorWrapper(string message, ErrorHandlingType handlingType)
        {
            Message = message;
            HandlingType = handlingType;
        }

        public string Message { get; }

        public ErrorHandlingType HandlingType { get; }
    }
}
