using System;
using System.Collections.Generic;

namespace TALMEVEL.GUI.DocSearch
{
    /// <summary>
    /// Folder list of the search's folder box; Items starts empty, never null, unless reassigned.
    /// </summary>
    public class FolderResults
    {
        public FolderResults()
        {
            Items = new List<Item>();
        }
        public List<Item> Items { get; set; }

        public class Item
        {
            /// <summary>
            /// Guid.Empty searches all folders.
            /// </summary>
            public Guid FxFolderId { get; set; }
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public string Path { get; set; }
            /// <summary>
            /// The folder's local path.
            /// </summary>
            public string FullName { get; set; }
            public bool LocalExists { get; set; }
        }
    }
}
