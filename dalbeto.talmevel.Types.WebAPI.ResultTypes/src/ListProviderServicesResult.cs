/*
 * Returns provider services as a list of BaseProviderServiceListItem entries that starts empty on
 * construction.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ListProviderServicesResult : BaseResult
    {
        /// <summary>
        /// Diensteliste
        /// </summary>
        public List<BaseProviderServiceListItem> Items { get; set; }

        public ListProviderServicesResult()
        {
            // An empty list rather than null means no services.
            Items = new List<BaseProviderServiceListItem>();
        }

    }
}
