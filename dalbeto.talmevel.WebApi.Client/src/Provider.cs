using System.Collections.Specialized;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Calls for partner services and subscriptions. Requests are named by provider short name and
    /// service key.
    /// </summary>
    public static class Provider
    {
        /// <summary>
        /// Gibt eine Liste von Providern zurück, bei denen der User b3 ist oder bei denen der User einen Dienst bezieht
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ListProvidersResult ListProviders(string token)
        {
            // Takes no filter; the service decides which providers to return for this user.
            return ApiClient.DoRequest<ListProvidersResult>(ApiFunctionUrls.ProviderListProviders, token);
        }

        /// <summary>
        /// Gibt a) b3PublicPP 
        /// oder b) UserPP + genau einen ServiceProvider (inkl. ProviderPP) zurück
        /// </summary>
        /// <param name="providerServiceKey"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ServiceDetailResult ServiceDetails(string providerServiceKey, string token)
        {
            // The endpoint constant has no Provider prefix. Per the summary, the result holds
            // either the public PP or the user PP together with one provider.
            return ApiClient.DoRequest<ServiceDetailResult>(new NameValueCollection
            {
                { "providerServiceKey", providerServiceKey }
            }, ApiFunctionUrls.ServiceDetails, token);
        }

        /// <summary>
        /// Gibt Dienste + Kurzinformation zu einem Provider zurück
        /// </summary>
        /// <param name="providerShortName"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ListProviderServicesResult ListServices(string providerShortName, string token)
        {
            // The provider is named by its short name, not by an id.
            return ApiClient.DoRequest<ListProviderServicesResult>(new NameValueCollection
            {
                { "providerShortName", providerShortName }
            }, ApiFunctionUrls.ProviderListServices, token);
        }

        /// <summary>
        /// Search for services
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ListProviderServicesResult Find(string keywords, string token)
        {
            // Sends the keywords string as given, with no local splitting.
            return ApiClient.DoRequest<ListProviderServicesResult>(new NameValueCollection
            {
                { "keywords", keywords }
            }, ApiFunctionUrls.ProviderFindServices, token);
        }

        /// <summary>
        /// Stößt die Anmeldung für einen bestimmten Service bei einem bestimmten Provider an.
        /// </summary>
        /// <param name="providerShortName"></param>
        /// <param name="serviceKey"></param>
        /// <param name="formular"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult RequestServiceSubscription(string providerShortName, string serviceKey, string formular, string token)
        {
            // formular is passed through as a single string. This method and QuickSubscription
            // share the same summary but take different inputs.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                { "providerShortName", providerShortName },
                { "serviceKey", serviceKey },
                { "formular", formular }
            }, ApiFunctionUrls.ProviderRequestServiceSubscription, token);
        }

        /// <summary>
        /// Stößt die Anmeldung für einen bestimmten Service bei einem bestimmten Provider an.
        /// </summary>
        /// <param name="subscriptionKey"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult QuickSubscription(string subscriptionKey, string token)
        {
            // Needs only a subscription key, not a provider and service.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                { "subscriptionKey", subscriptionKey }
            }, ApiFunctionUrls.QuickSubscription, token);
        }

        /// <summary>
        /// Liefert Informationen zu einer Schnellanmeldung.
        /// </summary>
        /// <param name="subscriptionKey"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static QuickSubscriptionInfoResult QuickSubscriptionInfo(string subscriptionKey, string token)
        {
            // Reads the same subscription key as QuickSubscription, but only returns information.
            return ApiClient.DoRequest<QuickSubscriptionInfoResult>(new NameValueCollection
            {
                { "subscriptionKey", subscriptionKey }
            }, ApiFunctionUrls.QuickSubscriptionInfo, token);
        }

        /// <summary>
        /// Stößt die erneute Anmeldung für einen bestimmten Service bei einem bestimmten Provider an.
        /// </summary>
        /// <param name="providerServiceSubscriptionId"></param>
        /// <param name="formular"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult RerequestServiceSubscription(string providerServiceSubscriptionId, string formular, string token)
        {
            // Names an existing subscription by its id instead of by provider and service key.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                { "providerServiceSubscriptionId", providerServiceSubscriptionId },
                { "formular", formular },
            }, ApiFunctionUrls.ProviderRerequestServiceSubscription, token);
        }

        /// <summary>
        /// Stößt die Abmeldung für einen bestimmten Service bei einem bestimmten Provider an.
        /// </summary>
        /// <param name="providerShortName"></param>
        /// <param name="serviceKey"></param>
        /// <param name="providerSpecificUserId"></param>
        /// <param name="comment"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult ResignServiceSubscription(string providerShortName, string serviceKey, string providerSpecificUserId, string comment, string token)
        {
            // The provider-specific user id and comment go with the provider and service to name
            // which subscription to end.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                { "providerShortName", providerShortName },
                { "serviceKey", serviceKey },
                { "providerSpecificUserId", providerSpecificUserId },
                { "comment", comment }
            }, ApiFunctionUrls.ProviderResignServiceSubscription, token);
        }

        /// <summary>
        /// Sendet ein Dokument an einen Empfänger bei einem Provider.
        /// </summary>
        /// <param name="providerShortName"></param>
        /// <param name="serviceKey"></param>
        /// <param name="providerSpecificUserId"></param>
        /// <param name="documentId"></param>
        /// <param name="formular"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult SendDocument(string providerShortName, string serviceKey, string providerSpecificUserId, string documentId, string formular, string token)
        {
            // Along with the document id, this repeats the provider, service and recipient that
            // subscriptions use.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                { "providerShortName", providerShortName },
                { "serviceKey", serviceKey },
                { "providerSpecificUserId", providerSpecificUserId },
                { "documentId", documentId },
                { "formular", formular }
            }, ApiFunctionUrls.ProviderSendDocument, token);
        }
    }
}
