using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Folder tree as a nested list with name, Id and path.
    /// </summary>
    public class ListFoldersSidResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListFoldersSidResult()
        {
            Items = new List<Item>();
        }

        public class Item
        {
            public List<Item> Items { get; set; }

            public string Name { get; set; }

            public Guid Id { get; set; }

            public Guid ParentFolderId { get; set; }

            /// <summary>
            /// Der Pfad zur aktuellen Ordnerlöcation aus Name und ID des Ordners bestehend.
            /// Beispiel: Neuer Ordner/c82a55fa-c133-40e3-83d3-2b4e14d8ecae/Neuer Ordner/58e08abd-1e9d-4df8-8b64-905b9f3c0755
            /// </summary>
            public string Path { get; set; }

            public Item()
            {
                // Each node starts with an empty child list so leaves serialize as empty arrays.
                Items = new List<Item>();
            }

        }
    }
}
