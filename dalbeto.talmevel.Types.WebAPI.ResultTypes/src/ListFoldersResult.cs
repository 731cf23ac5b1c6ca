using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Result of listing folders. It holds the same fields as ListFavouriteFoldersResult.Item,
    /// though the property order differs. Changing one item type does not change the other.
    /// </summary>
    public class ListFoldersResult : BaseResult
    {

        /// <summary>
        /// Ordnerliste
        /// </summary>
        public List<Item> Items { get; set; }

        /// <summary>
        /// Items starts as an empty list, so a folder with no subfolders gives an empty result
        /// instead of null.
        /// </summary>
        public ListFoldersResult()
        {
            this.Items = new List<Item>();
        }

        /// <summary>
        /// One folder. The timestamps are strings the caller must parse. The Guid fields cannot be
        /// null, so an absent parent or default type can only show up as Guid.Empty. The boolean
        /// flags are false unless the service sets them.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Erstellt (yyy-MM-ddTHH:mm:ssZ)
            /// </summary>
            public string Created { get; set; }

            /// <summary>
            /// Geändert (yyy-MM-ddTHH:mm:ssZ)
            /// </summary>
            public string Modified { get; set; }

            /// <summary>
            /// Ordner Name
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Ordner ID
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// ID Vorgänger Ordner
            /// </summary>
            public Guid ParentFolderId { get; set; }
            
            /// <summary>
            /// Id des Dokumenttyps, der per Default für Dokumente im Ordner verwendet wird. Entspricht die Id der SystemId eines Teamorderners, ist der Wwhert
            /// nicht verwertbar und sollte nicht berücksichtigt werden.
            /// </summary>
            public Guid DefaultDocTypeId { get; set; }

            /// <summary>
            /// Gibt an, ob der Ordner ein Favorit ist.
            /// </summary>
            public bool IsFav { get; set; }
            
            /// <summary>
            /// Gibt an, ob der Ordner öffentlich ist oder mit anderen geteilt wurde.
            /// </summary>
            public bool IsShared { get; set; }

            /// <summary>
            /// Pfad
            /// </summary>
            public string Path { get; set; }
        }

    }
}
