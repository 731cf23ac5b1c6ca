using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Result of listing favourite folders. The entries mirror ListFoldersResult.Item field for
    /// field, but are a separate type.
    /// </summary>
    public class ListFavouriteFoldersResult : BaseResult
    {

        /// <summary>
        /// Ordnerliste
        /// </summary>
        public List<Item> Items { get; set; }

        /// <summary>
        /// Items starts empty, so an account with no favourites yields an empty list and never
        /// null.
        /// </summary>
        public ListFavouriteFoldersResult()
        {
            this.Items = new List<Item>();
        }

        /// <summary>
        /// One folder entry. Created and Modified are strings, not DateTime, so callers must parse
        /// them themselves. ParentFolderId and DefaultDocTypeId are non-nullable Guids, so "no
        /// value" can only show up as Guid.Empty. IsFav and IsShared default to false when the
        /// service leaves them unset.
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
            /// Pfad
            /// </summary>
            public string Path { get; set; }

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
        }

    }
}
