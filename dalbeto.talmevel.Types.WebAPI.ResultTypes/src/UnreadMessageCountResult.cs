namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Count of unread messages.
    /// </summary>
    public class UnreadMessageCountResult : BaseResult
    {

        /// <summary>
        /// Zahl der ungelesenen Nachrichten
        /// </summary>
        public int UnreadMessages { get; set; }

    }
}
