using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Declared sealed rather than static, unlike the other wrappers, so it can be instantiated,
    /// though every member is static.
    /// </summary>
    public sealed class Legal
    {
        /// <summary>
        /// Gibt die aktuelle BenO zurück.
        /// </summary>
        public static ShowTacResult ShowTac()
        {
            // No token is sent, so the terms are the same for every caller.
            return ApiClient.DoRequest<ShowTacResult>(ApiFunctionUrls.LegalShowTac);
        }

        /// <summary>
        /// Gibt die aktuelle Business-BenO zurück.
        /// </summary>
        /// <returns></returns>
        public static ShowTacResult ShowBusinessTac()
        {
            return ApiClient.DoRequest<ShowTacResult>(ApiFunctionUrls.LegalShowBusinessTac);
        }

        /// <summary>
        /// Stößt den Versand einer TAC-Einwilligungsanfrage per Mail an die hinterlegte USER-Adresse an
        /// </summary>
        /// <param name="token"></param>
        public static BaseResult SendTac(string token)
        {
            // Sends only the token; the service uses the address on file for that user.
            return ApiClient.DoRequest<BaseResult>(ApiFunctionUrls.LegalSendTac, token);
        }

        /// <summary>
        /// Vermerkt die Einwilligung des Nutzers hinsichtlich der BenO (vergleiche public BenO der aktuellsten TAC-Version) sowie der PP
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult AcceptTac(string token)
        {
            // Records acceptance for the user behind the token.
            return ApiClient.DoRequest<BaseResult>(ApiFunctionUrls.LegalAcceptTac, token);
        }

        /// <summary>
        /// Gibt die vermerkten TACAkzeptanzen des Nutzers mit Zeitpunkt und Versionsnummer zurück
        /// </summary>
        public static ListTacHistoryResult HistoryTac(string token)
        {
            return ApiClient.DoRequest<ListTacHistoryResult>(ApiFunctionUrls.LegalTacHistory, token);
        }

        /// <summary>
        /// Liefert die aktuellste PP (wie Impressum, jedoch die Links auf die ensprechende Html-PP werden auf die Dienste der jeweiligen Service-Provider gesetzt)
        /// </summary>
        /// <returns></returns>
        public static ShowPPResult ShowPP()
        {
            return ApiClient.DoRequest<ShowPPResult>(ApiFunctionUrls.LegalShowPP);
        }

        /// <summary>
        /// Stößt ein Versand einer TAC-Einwilligungsanfrage per Mail an die hinterlegte USER-Adresse an, die auch die missing ANB (und deren ?nderungshistorie) enthält.
        /// </summary>
        /// <param name="token"></param>
        public static BaseResult SendPP(string token)
        {
            // Like SendTac, only the token is sent. The summary describes a mail of the same kind.
            return ApiClient.DoRequest<BaseResult>(ApiFunctionUrls.LegalSendPP, token);
        }

        /// <summary>
        /// Bestästigung der/des PP (bzw. Änderungen derselben)
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult AcceptPP(string token)
        {
            // Records acceptance for the user behind the token.
            return ApiClient.DoRequest<BaseResult>(ApiFunctionUrls.LegalAcceptPP, token);
        }

        /// <summary>
        /// Gibt die vermerkten PP Akzeptanzen des Nutzers mit Zeitpunkt und Versionsnummer zurück
        /// </summary>
        public static ListPPHistoryResult HistoryPP(string token)
        {
            return ApiClient.DoRequest<ListPPHistoryResult>(ApiFunctionUrls.LegalPPHistory, token);
        }

        /// <summary>
        /// Liefert die aktuellste PP + BenO + Impressum wird für das Frontend benötigt
        /// </summary>
        /// <returns></returns>
        public static ImprintResult Imprint()
        {
            return ApiClient.DoRequest<ImprintResult>(ApiFunctionUrls.LegalImprint);
        }

        /// <summary>
        /// Liefert eine Kurzinformation zu dieser Instanz/foxport
        /// </summary>
        public static ServiceDescriptionResult ServiceDescription()
        {
            // Uses the ServiceDescription endpoint, which has no Legal prefix, and sends no token.
            return ApiClient.DoRequest<ServiceDescriptionResult>(ApiFunctionUrls.ServiceDescription);
        }

        /// <summary>
        /// Gibt die Statistiken zum aktuellen Kundenkonto und den zugeordnteten Nutzern zurück.
        /// </summary>
        public static CustomerInformationResult CustomerInformation(string token)
        {
            return ApiClient.DoRequest<CustomerInformationResult>(ApiFunctionUrls.CustomerInformation, token);
        }
    }
}
