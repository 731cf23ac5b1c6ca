/*
 * Lists supported countries, each with a code and its German and English names; the list and each
 * item's three strings start empty on construction.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class SupportedCountriesResult : BaseResult
    {

        /// <summary>
        /// Auflistung aller Länder
        /// </summary>
        public List<SupportedCountriesResultItem> Items { get; set; }

        public SupportedCountriesResult()
        {
            // Starts empty, so no supported countries reads as an empty list.
            this.Items = new List<SupportedCountriesResultItem>();
        }

        public class SupportedCountriesResultItem
        {
            /// <summary>
            /// Wird als Platzhalter benutzt
            /// </summary>
            public string Code { get; set; }

            /// <summary>
            /// Deutscher Name
            /// </summary>
            public string NameDe { get; set; }

            /// <summary>
            /// Englischer Name
            /// </summary>
            public string NameEn { get; set; }

            public SupportedCountriesResultItem()
            {
                // All three strings start empty rather than null, so an item built without values
                // can still be read without a null check.
                this.Code = "";
                this.NameDe = "";
                this.NameEn = "";
            }

        }

    }
}
