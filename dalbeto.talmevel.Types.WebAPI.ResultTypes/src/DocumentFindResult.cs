/*
 * Returns search hits in a flat, compact form. Each Item names the document, its folder, type and
 * owner, and carries a float Score and the read flags, without deriving from BaseDocumentListItem.
 */
using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class DocumentFindResult : BaseResult
    {
        public List<Item> Items { get; set; }

        /// <summary>
        /// Items starts empty, so a search with no hits yields an empty list rather than null.
        /// </summary>
        public DocumentFindResult()
        {
            Items = new List<Item>();
        }

        /// <summary>
        /// A standalone type: its fields are named DocumentId and DocumentName, unlike Id and Name
        /// in BaseDocumentListItem, so the two shapes do not map one to one.
        /// </summary>
        public class Item
        {
            public Guid DocumentId { get; set; }

            public Guid FolderId { get; set; }

            public string FolderName { get; set; }

            public string FolderPath { get; set; }

            public string DocumentName { get; set; }

            public string DocumentTags { get; set; }

            /// <summary>
            /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
            /// </summary>
            public string Created { get; set; }

            public string DocumentTypeName { get; set; }

            public Guid DocumentTypeId { get; set; }

            public float Score { get; set; }

            public string DocumentOwner { get; set; }

            public string DocumentOwnerSid { get; set; }

            public bool CanRead { get; set; }

            public bool CanReadWrite { get; set; }
        }
    }
}
