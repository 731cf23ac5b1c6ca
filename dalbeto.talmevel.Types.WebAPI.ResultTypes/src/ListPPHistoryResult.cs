/*
 * Returns a history list of entries, each with a string Id, a DateTime Date, a Text and a
 * TextIsHtml flag; Items starts empty.
 */
using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListPPHistoryResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListPPHistoryResult()
        {
            Items = new List<Item>();
        }

        public class Item
        {

            public string Id { get; set; }

            /// <summary>
            /// Unlike most dates in these results, this is a DateTime rather than an ISO string.
            /// </summary>
            public DateTime Date { get; set; }

            public bool TextIsHtml { get; set; }

            public string Text { get; set; }
        }
    }
}
