/*
 * Carries a list of document types as a BaseResult, each type with its id, name, attribute list
 * and system flag; both constructors create their lists empty, so callers can add to them without
 * a null check.
 */
using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListDocumentTypesResult : BaseResult
    {

        /// <summary>
        /// Dokumenttypen
        /// </summary>
        public List<Item> Items { get; set; }

        public ListDocumentTypesResult()
        {
            this.Items = new List<Item>();
        }

        public class Item
        {
            /// <summary>
            /// Id
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// Bezeichnung
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Attributliste
            /// </summary>
            public List<DocTypeAttribute> Attributes { get; set; }

            /// <summary>
            /// Systemverwaltet
            /// </summary>
            public bool IsSystem { get; set; }

            public Item()
            {
                // Starts empty, so a type without attributes has an empty list rather than null.
                this.Attributes = new List<DocTypeAttribute>();
            }
        }
    }
}
