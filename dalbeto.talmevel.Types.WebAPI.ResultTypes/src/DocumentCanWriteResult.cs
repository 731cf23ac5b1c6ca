namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Prüfung auf Schreibrechte
    /// </summary>
    public class DocumentCanWriteResult : BaseResult
    {
        /// <summary>
        /// True only when the caller may write to the document that was asked about.
        /// </summary>
        public bool CanWrite { get; set; }


    }
}
