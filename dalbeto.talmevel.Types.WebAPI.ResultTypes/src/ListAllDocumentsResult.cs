/*
 * Returns a list of document entries whose nested Item adds nothing to BaseDocumentListItem; the
 * list starts empty.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListAllDocumentsResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListAllDocumentsResult()
        {
            Items = new List<Item>();
        }
        public class Item : BaseDocumentListItem
        {

        }

    }
}
