using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Result of listing keys.
    /// </summary>
    public class ListKeysResult : BaseResult
    {
        /// <summary>
        /// Schlüsselliste
        /// </summary>
        public List<Item> Items { get; set; }

        /// <summary>
        /// Items starts empty, so callers can iterate it without a null check.
        /// </summary>
        public ListKeysResult()
        {
            Items = new List<Item>();
        }

        /// <summary>
        /// A single key entry. Created is a string timestamp that the caller must parse. Nothing in
        /// this type stops more than one entry from having IsDefaultKey set to true, so clients
        /// should not assume only one default.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Schlüssel ID
            /// </summary>
            public Guid KeyId { get; set; }

            /// <summary>
            /// Schlüssel Bezeichnung/Name
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Schlüsselhinweis
            /// </summary>
            public string KeyHint { get; set; }

            /// <summary>
            /// Zeitpunkt der Erstellung (yyy-MM-ddTHH:mm:ssZ)
            /// </summary>
            public string Created { get; set; }

            /// <summary>
            /// Standard-Schlüssel?
            /// </summary>
            public bool IsDefaultKey { get; set; }
        }
        
    }
}
