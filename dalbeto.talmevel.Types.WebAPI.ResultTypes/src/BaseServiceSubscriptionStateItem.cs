namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Der Status einer Subscription auf einen Dienst.
    /// </summary>
    public class BaseServiceSubscriptionStateItem
    {

        /// <summary>
        /// Die Identifikation einer Subscription.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Datum des letzten Subscription Status in UTC.
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// <ul>
        /// <li>0 = PENDING (Pending user decision)</li>
        /// <li>1 = ACCEPTED (Pending waiting for acknwledgement)</li>
        /// <li>2 = DECLINED (Pending waiting for acknowledgement)</li>
        /// <li>3 = NOT_REQUESTED (Document service)</li>
        /// <li>4 = ACTIVE (Document service is active)</li>
        /// <li>5 = USER_DECLINED (User declined provides service)</li>
        /// </ul>
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// Die Identifikation des Privatanwenders bei diesem Dienst.
        /// </summary>
        public string ProviderSpecificUserId { get; set; }
    }

}
