namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Imprint text in one language; TextIsHtml tells whether Text has to be rendered as HTML.
    /// </summary>
    public class ImprintResult : BaseResult
    {
        /// <summary>
        /// Die Sprache des Impressums als ISO-2 (zweistellig)
        /// </summary>
        public string Language { get; set; }

        public string Text { get; set; }

        public bool TextIsHtml { get; set; }
    }
}
