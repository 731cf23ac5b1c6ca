/*
 * Lists the access-control entries of a document. Each Item pairs a name, SID and identifier with
 * integer Allowed and Denied values.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class DocumentAclResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public DocumentAclResult()
        {
            // Starts as an empty list, so callers can add entries or iterate over it without a
            // null check.
            Items = new List<Item>();
        }

        public class Item
        {

            public string Name { get; set; }

            public string SID { get; set; }

            public string Identifier { get; set; }

            public int Allowed { get; set; }

            public int Denied { get; set; }
        }
    }
}
