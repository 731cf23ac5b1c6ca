using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// A single entry with Date as a DateTime; TextIsHtml decides how Text is rendered.
    /// </summary>
    public class ShowPPResult : BaseResult
    {
        public string Id { get; set; }

        public DateTime Date { get; set; }

        public bool TextIsHtml { get; set; }

        /// <summary>
        /// HTML wird noch bereinigt wenn das System davon in einem Anbieter einsatz findet.
        /// </summary>
        public string Text { get; set; }
    }
}
