/*
 * Returns a list of document entries whose nested Item adds nothing to BaseDocumentListItem; Items
 * starts empty, never null.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListOfflineDocumentsResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListOfflineDocumentsResult()
        {
            Items = new List<Item>();
        }

        public class Item : BaseDocumentListItem
        {

        }

    }
}
