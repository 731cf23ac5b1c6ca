/*
 * Fetches server metadata (API version, supported countries, languages and file formats) by
 * forwarding each call to ApiClient.DoRequest with a fixed endpoint URL and returning the typed
 * result unchanged.
 */
using System;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    public static class Info
    {
        public static ApiVersionResult Version()
        {
            // Uses the DoRequest overload that takes no parameters or token, like every method in
            // this class.
            return ApiClient.DoRequest<ApiVersionResult>(ApiFunctionUrls.InfoVersion);
        }

        public static SupportedCountriesResult SupportedCountries()
        {
            return ApiClient.DoRequest<SupportedCountriesResult>(ApiFunctionUrls.InfoSupportedCountries);
        }

        public static SupportedLanguagesResult SupportedLanguages()
        {
            return ApiClient.DoRequest<SupportedLanguagesResult>(ApiFunctionUrls.InfoSupportedLanguages);
        }

        [Obsolete("Please use FileFormats instead")]
        public static SupportedFileFormatsResult SupportedFileFormats()
        {
            // Still calls its own endpoint, separate from FileFormats, so existing callers keep
            // working while they migrate.
            return ApiClient.DoRequest<SupportedFileFormatsResult>(ApiFunctionUrls.InfoSupportedFileFormats);
        }

        /// <summary>
        /// Gibt die von talmevel unterstützen Dateiformate zurück
        /// </summary>
        /// <returns></returns>
        public static FileFormatsResult FileFormats()
        {
            return ApiClient.DoRequest<FileFormatsResult>(ApiFunctionUrls.InfoFileFormats);
        }
    }
}
