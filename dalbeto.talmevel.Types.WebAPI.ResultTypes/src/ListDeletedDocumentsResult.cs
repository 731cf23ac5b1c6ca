/*
 * Returns a list of document entries whose nested Item adds nothing to BaseDocumentListItem; the
 * constructor creates Items empty so it is never null.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Listenergebnis
    /// </summary>
    public class ListDeletedDocumentsResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListDeletedDocumentsResult()
        {
            Items = new List<Item>();
        }

        public class Item : BaseDocumentListItem
        {

        }

    }
}
