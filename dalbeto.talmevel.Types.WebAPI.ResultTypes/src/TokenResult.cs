namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Session token returned by a login. Ttl is the remaining lifetime in seconds, counted from
    /// the time of the response; for example, 3600 means the token expires one hour after it was
    /// issued.
    /// </summary>
    public class TokenResult : BaseResult
    {

        /// <summary>
        /// Session Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Gültigkeit verbleibender Sekunden
        /// </summary>
        public int Ttl { get; set; }

        /// <summary>
        /// SID des Benutzers
        /// </summary>
        public string SID { get; set; }

        /// <summary>
        /// Username
        /// </summary>
        public string UserName { get; set; }
    }
}
