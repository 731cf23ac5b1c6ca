/*
 * Returns invitations as a list, each with a Guid, an ISO creation time, the recipient's mail
 * address and name, and a message.
 */
using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListInvitationsResult : BaseResult
    {
        public List<Item> Items { get; set; }

        /// <summary>
        /// Items starts empty, so a result with no invitations returns an empty list rather than
        /// null.
        /// </summary>
        public ListInvitationsResult()
        {
            Items = new List<Item>();
        }

        public class Item
        {
            public Guid Id { get; set; }

            /// <summary>
            /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
            /// </summary>
            public string Created { get; set; }

            public string RecipientMailAddress { get; set; }

            public string RecipientName { get; set; }

            public string Message { get; set; }
        }
    }
}
