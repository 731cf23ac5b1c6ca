namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Service description in one language.
    /// </summary>
    public class ServiceDescriptionResult : BaseResult
    {
        public string Language { get; set; }

        /// <summary>
        /// HTML wird noch bereinigt wenn das System davon in einem Anbieter einsatz findet.
        /// </summary>
        public string Text { get; set; }

        public bool TextIsHtml { get; set; }
    }
}
