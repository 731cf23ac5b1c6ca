using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// One text version with its validity date. TextIsHtml selects HTML or plain-text rendering of
    /// Text.
    /// </summary>
    public class ShowTacResult : BaseResult
    {
        /// <summary>
        /// ID des TAC
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Datum der Gültigkeit (yyy-MM-ddTHH:mm:ssZ)
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Darstellung als HTML (alternativ nur Text)
        /// </summary>
        public bool TextIsHtml { get; set; }

        /// <summary>
        /// Text von AGB
        /// </summary>
        public string Text { get; set; }

    }
}
