/*
 * Keeps one shared resource manager for localized strings and sets the calling thread's UI
 * culture. UpdateLanguage must run before getString, which looks up a key through that manager and
 * replaces template placeholders; before that call, getString returns "not defined".
 */
namespace TALMEVEL.Localization
{
    using log4net;
    using System;
    using System.Reflection;
    using System.Resources;
    using System.Threading;

    public sealed class DALSAVELLanguage
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private static ResourceManager _resMgr;
        public static string LangId = "";

        public static void UpdateLanguage(string langId)
        {
            try
            {
                // The reload is skipped only if a language was set earlier and this thread already
                // uses langId, so the first call always loads the manager.
                if (!string.IsNullOrEmpty(DALSAVELLanguage.LangId) && Thread.CurrentThread.CurrentUICulture.Name == langId)
                    return;
                
                // An unknown culture name throws here and is logged, leaving LangId and the
                // manager as they were.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langId);

                Assembly assembly = Assembly.Load("TALMEVEL.Localization");
                DALSAVELLanguage._resMgr = new ResourceManager("TALMEVEL.Localization.Resources.Talmevel.LangStrings", assembly);
                DALSAVELLanguage.LangId = langId;
            }
            catch (Exception ex)
            {
                DALSAVELLanguage.Log.Error(ex.Message);
            }
        }

        public static string getString(string pattern) {

            try
            {
                // The lookup uses this thread's UI culture. A missing key gives null, so Replace
                // throws and the catch returns "not defined".
                return DALSAVELLanguage._resMgr
                    .GetString(pattern)
                    .Replace("{FullAppTitle}", TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle)
                    .Replace("{DomainUrl}", TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.DomainUrl)
                    .Replace("{AppTitle}", TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.AppTitle);
            }
            catch (Exception ex)
            {
                DALSAVELLanguage.Log.Error(ex.Message);
                DALSAVELLanguage.Log.Error("Pattern: " + pattern);
                return "not defined"; 
            }
        }
    }
}
