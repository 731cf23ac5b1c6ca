namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Free-text information about the documents changed most recently.
    /// </summary>
    public class UserChangeHistoryResult : BaseResult
    {

        /// <summary>
        /// Info über zuletzt geänderte Dokumente
        /// </summary>
        public string LastChangeDocs { get; set; }

    }
}
