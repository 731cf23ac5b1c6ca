/*
 * Returns the supported file formats as a list of items, each holding only a file extension; the
 * list starts empty on construction.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class SupportedFileFormatsResult : BaseResult
    {

        /// <summary>
        /// Dateiformatliste
        /// </summary>
        public List<Item> Items { get; set; }

        public SupportedFileFormatsResult()
        {
            this.Items = new List<Item>();
        }

        /// <summary>
        /// Wraps one extension string per entry.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Dateieindung
            /// </summary>
            public string Extension { get; set; }

        }

    }
}
