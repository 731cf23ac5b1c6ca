/*
 * Returns contact groups as a flat list. Each Item gives the group's Guid, name, SID, ISO creation
 * time, a contact count and a flag for sharing documents with the group. Items starts empty.
 */
using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListContactGroupsResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListContactGroupsResult()
        {
            Items = new List<Item>();
        }

        public class Item
        {
            /// <summary>
            /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
            /// </summary>
            public string Created { get; set; }

            public string Name { get; set; }

            public Guid Id { get; set; }

            public string SID { get; set; }

            /// <summary>
            /// Only a count: the contacts themselves are not part of this result.
            /// </summary>
            public int ContactCount { get; set; }

            public bool SharingDocsWithGroup { get; set; }

        }

    }
}
