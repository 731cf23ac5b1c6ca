/*
 * Returns contacts as a flat list. Each Item holds profile data such as user name, names, address,
 * phone numbers, company and about text, together with a SID, trust and sharing flags, and a group
 * count. Items starts empty.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListContactsResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListContactsResult()
        {
            Items = new List<Item>();
        }

        public class Item
        {
            public string UserName { get; set; }

            public bool IsTrusted { get; set; }

            public string EmailAddress { get; set; }

            public string Telephone { get; set; }

            public string CellPhone { get; set; }

            public string CompanyName { get; set; }

            /// <summary>
            /// An integer code, not a display string.
            /// </summary>
            public int Title { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            public string Address { get; set; }

            public string ZipCode { get; set; }

            public string City { get; set; }

            public string Province { get; set; }

            public string Country { get; set; }

            /// <summary>
            /// Kept as a string rather than a DateTime, so the client has to parse it.
            /// </summary>
            public string Birthday { get; set; }

            public string About { get; set; }

            /// <summary>
            /// These are two independent flags, one for each direction of sharing, so either one
            /// can be set without the other.
            /// </summary>
            public bool SharesDocsWithMe { get; set; }

            public bool SharingDocsWithContact { get; set; }

            public string SID { get; set; }

            public int GroupCount { get; set; }

        }
    }
}
