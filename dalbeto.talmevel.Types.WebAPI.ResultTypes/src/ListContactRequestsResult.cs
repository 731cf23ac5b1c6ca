/*
 * Returns contact requests as a list of Items, each with a Guid, a user name, an int Title, first
 * and last names, an ISO creation time and a message.
 */
using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListContactRequestsResult : BaseResult
    {
        public List<Item> Items { get; set; }

        /// <summary>
        /// Items starts empty, so a result with no requests yields an empty list rather than null.
        /// </summary>
        public ListContactRequestsResult()
        {
            Items = new List<Item>();
        }

        public class Item
        {

            public Guid Id { get; set; }

            public string UserName { get; set; }

            /// <summary>
            /// Title is an integer code rather than a display string.
            /// </summary>
            public int Title { get; set; }

            public string FirstName { get; set; }

            public string LastName { get; set; }

            /// <summary>
            /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
            /// </summary>
            public string Created { get; set; }

            public string Message { get; set; }
        }

    }
}
