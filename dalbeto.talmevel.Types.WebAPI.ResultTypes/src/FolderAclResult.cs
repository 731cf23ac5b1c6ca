/*
 * Lists a folder's access-control entries, each pairing a name, SID and identifier with integer
 * Allowed and Denied values. Its Item has the same fields as DocumentAclResult.Item but is a
 * separate type.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class FolderAclResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public FolderAclResult()
        {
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
