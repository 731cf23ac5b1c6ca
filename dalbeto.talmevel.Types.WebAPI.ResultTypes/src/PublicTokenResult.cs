namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// A public token together with its lifetime in minutes.
    /// </summary>
    public class PublicTokenResult : BaseResult
    {
        public string Token { get; set; }

        /// <summary>
        /// Lebensdauer des Token in Minuten
        /// </summary>
        public int Ttl { get; set; }
    }
}
