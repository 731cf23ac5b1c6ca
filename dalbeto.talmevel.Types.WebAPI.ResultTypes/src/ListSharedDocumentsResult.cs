/*
 * Returns shared documents as a list of Item, a subclass that adds nothing to
 * BaseDocumentListItem.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListSharedDocumentsResult : BaseResult
    {

        /// <summary>
        /// Listenelemente
        /// </summary>
        public List<Item> Items { get; set; }

        public ListSharedDocumentsResult()
        {
            // Starts empty, so no shared documents yields an empty list.
            this.Items = new List<Item>();
        }

        public class Item : BaseDocumentListItem
        {
        }
    }
}
