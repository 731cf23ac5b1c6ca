/*
 * Holds a list of Tac history entries, each with a string id, a DateTime date, the text and a flag
 * telling whether that text is HTML.
 */
using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListTacHistoryResult : BaseResult
    {
        public List<Item> Items { get; set; }

        public ListTacHistoryResult()
        {
            // Starts empty, so a history without entries is an empty list, not null.
            this.Items = new List<Item>();
        }

        public class Item 
        {
            /// <summary>
            /// ID
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Datum
            /// </summary>
            public DateTime Date { get; set; }

            /// <summary>
            /// Als HTML
            /// </summary>
            public bool TextIsHtml { get; set; }

            /// <summary>
            /// Text
            /// </summary>
            public string Text { get; set; }
        }

    }
}
