/*
 * Returns a list of document entries whose nested Item adds nothing to BaseDocumentListItem; Items
 * starts empty, never null.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListContactDocumentsResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListContactDocumentsResult()
        {
            Items = new List<Item>();
        }

        public class Item : BaseDocumentListItem
        {

        }
    }
}
