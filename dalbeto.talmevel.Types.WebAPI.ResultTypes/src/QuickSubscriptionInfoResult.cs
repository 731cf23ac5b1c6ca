using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Die Antwort auf die Anfrage, ob Dokumente an einen Endkunden bereitgestellt
    /// werden können.
    /// </summary>
    public class QuickSubscriptionInfoResult : BaseResult
    {

        /// <summary>
        /// Die Kennung des Anwenders bei einem Dienst.
        /// </summary>
        public string ProviderSpecificUserId { get; set; }

        /// <summary>
        /// Die Liste der BaseProviderServiceListItems, bei denen der Nutzer temporär Szugriff anfordert
        /// </summary>
        public  List<BaseProviderServiceListItem> Items { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public QuickSubscriptionInfoResult()
        {
            // Items starts empty, so no matching services means an empty list rather than null.
            Items = new List<BaseProviderServiceListItem>();
        }
    }
}
