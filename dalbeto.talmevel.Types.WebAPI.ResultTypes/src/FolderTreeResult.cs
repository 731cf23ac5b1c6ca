using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Folder hierarchy, where each item nests its child folders in Items.
    /// </summary>
    public class FolderTreeResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public FolderTreeResult()
        {
            Items = new List<Item>();
        }

        public class Item
        {
            /// <summary>
            /// Child folders of the same type, so the tree can be arbitrarily deep and clients that
            /// walk it need recursion.
            /// </summary>
            public List<Item> Items { get; set; }

            /// <summary>
            /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
            /// </summary>
            public string Created { get; set; }

            /// <summary>
            /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
            /// </summary>
            public string Modified { get; set; }

            public string Name { get; set; }

            public Guid Id { get; set; }

            public Guid ParentFolderId { get; set; }

            /// <summary>
            /// Der Pfad zur aktuellen Ordnerlöcation aus Name und ID des Ordners bestehend.
            /// Ergebnis: "Name/c82a55fa-c133-40e3-83d3-2b4e14d8ecae/Name/58e08abd-1e9d-4df8-8b64-905b9f3c0755"
            /// </summary>
            public string Path { get; set; }

            public Guid DefaultDocTypeId { get; set; }

            public bool IsFav { get; set; }

            public bool IsShared { get; set; }

            public Item()
            {
                // Each node starts with an empty child list, so a leaf serializes as an empty
                // array and not as null.
                Items = new List<Item>();
            }

        }
    }
}
