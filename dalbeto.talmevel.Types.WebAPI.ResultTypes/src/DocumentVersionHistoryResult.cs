/*
 * Returns a document's version history: Id names the document and Items holds the version entries.
 * Each entry carries its import time, type, attributes, file metadata and an IsCurrentVersion
 * flag. The outer list and each entry's Attributes list both start empty.
 */
using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class DocumentVersionHistoryResult : BaseResult
    {
        public Guid Id { get; set; }

        public List<Item> Items { get; set; }

        public DocumentVersionHistoryResult()
        {
            Items = new List<Item>();
        }

        public class Item
        {
            /// <summary>
            /// A List imposes no ordering rule of its own, so this flag, not an entry's position,
            /// marks the current version.
            /// </summary>
            public bool IsCurrentVersion { get; set; }

            /// <summary>
            /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
            /// </summary>
            public string TimeImported { get; set; }

            public Guid DocumentTypeId { get; set; }

            public List<DocumentAttribute> Attributes { get; set; }

            public int Version { get; set; }

            public string VersionComment { get; set; }

            public string OriginalName { get; set; }

            public string MimeType { get; set; }

            public long Size { get; set; }

            public int Pages { get; set; }
            
            public bool IsDownloadOnly { get; set; }

            public string DocumentTypeName { get; set; }

            /// <summary>
            /// Creates the attribute list, so an entry with no attributes still returns an empty
            /// list rather than null.
            /// </summary>
            public Item()
            {
                Attributes = new List<DocumentAttribute>();
            }
        }
    }
}
