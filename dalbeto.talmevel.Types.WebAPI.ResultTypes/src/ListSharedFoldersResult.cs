/*
 * Returns shared folders as a tree: each Item holds its own child Items, so the nesting depth is
 * set by the data. Every Item creates an empty child list, so leaf entries carry an empty list
 * rather than null.
 */
using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListSharedFoldersResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListSharedFoldersResult()
        {
            Items = new List<Item>();
        }

        public class Item
        {
            /// <summary>
            /// A self-referencing list: walking it takes recursion or an explicit stack, and a deep
            /// tree leads to deep recursion.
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

            public Guid DefaultDocTypeId { get; set; }

            public bool IsFav { get; set; }

            public bool IsShared { get; set; }

            public string Path { get; set; }

            public Item()
            {
                Items = new List<Item>();
            }

        }
    }
}
