/*
 * Returns search hits as full document entries, each with a tags string and a float Score.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class DocumentFindAsDetailedListResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public DocumentFindAsDetailedListResult()
        {
            Items = new List<Item>();
        }

        /// <summary>
        /// Inherits every BaseDocumentListItem field, so any change to that base type also changes
        /// the shape of this item.
        /// </summary>
        public class Item : BaseDocumentListItem
        {
            public string DocumentTags { get; set; }

            public float Score { get; set; }

        }
    }
}
