/*
 * Returns supported languages, each with Code, NameDe and NameEn strings.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class SupportedLanguagesResult : BaseResult
    {
        public List<SupportedLanguagesResultItem> Items { get; set; }

        public class SupportedLanguagesResultItem
        {
            public string Code { get; set; }

            public string NameDe { get; set; }

            public string NameEn { get; set; }


            /// <summary>
            /// Sets all three strings to empty, so an item created without data never holds null.
            /// </summary>
            public SupportedLanguagesResultItem()
            {
                Code = "";
                NameDe = "";
                NameEn = "";
            }
        }

        /// <summary>
        /// Items starts empty, so a result with no languages returns an empty list rather than
        /// null.
        /// </summary>
        public SupportedLanguagesResult()
        {
            Items = new List<SupportedLanguagesResultItem>();
        }
    }
}
