/*
 * A Windows Forms window that shows one server page in an embedded WebBrowser, and closes itself
 * when that page unloads. DoInitialseComponents must run first, because it creates theBrowser and
 * applies the current template's color and icon. A subclass then sets _token and _currentFolder
 * and calls InitializeBrowser. That method writes the session values as WinINet cookies for the
 * template domain, then navigates. Separately, InitializeUriList posts _talmeVelIdList with the
 * same token and returns the parsed reply, or null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using TALMEVEL.Localization;
using TALMEVEL.GUI.Partners.Templates;

using Newtonsoft.Json;

using System.Net;

using System.Security.Policy;

namespace TALMEVEL.GUI.GenericWebViewWindow {
    public partial class WebViewWindow : Form {
        /// <summary>
        /// Built once, when the field initializes, from the template that is current at
        /// construction.
        /// </summary>
        protected string redirectPage = TalmevelTemplates.CurrentTemplate.DomainUrl + "/static/components/index.html?next=/static/components/index.html?next=/static/components/#/publishdoc";
        protected string _token;
        /// <summary>
        /// Sent as the JSON array body by InitializeUriList; an empty list posts "[]".
        /// </summary>
        protected List<string> _talmeVelIdList = new List<string>();
        /// <summary>
        /// Unless a subclass assigns it before InitializeBrowser, the current_folder cookie is
        /// written with empty data.
        /// </summary>
        protected string _currentFolder = "";

        /// <summary>
        /// The return codes of InternetSetCookieEx; REJECT and MAX share the value 5.
        /// InitializeBrowser ignores these results.
        /// </summary>
        private enum InternetCookieState : int {
            COOKIE_STATE_UNKNOWN = 0x0,
            COOKIE_STATE_ACCEPT = 0x1,
            COOKIE_STATE_PROMPT = 0x2,
            COOKIE_STATE_LEASH = 0x3,
            COOKIE_STATE_DOWNGRADE = 0x4,
            COOKIE_STATE_REJECT = 0x5,
            COOKIE_STATE_MAX = 0x5
        }

        /// <summary>
        /// The WebBrowser control reads cookies from the WinINet store, so cookies set here before
        /// Navigate go with its requests.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern InternetCookieState InternetSetCookieEx(string lpszUrl, string lpszCookieName, string lpszCookieData, int dwFlags, int dwReserved);

        [DllImport("User32.dll")]
        private static extern long SetForegroundWindow(int hwnd);

        /// <summary>
        /// Raising TopMost and then clearing it lifts the window above the others without keeping
        /// it pinned there.
        /// </summary>
        private void setFormToForeGround() {
            this.TopMost = true;
            SetForegroundWindow(this.Handle.ToInt32());
            this.TopMost = false;
        }

        /// <summary>
        /// An empty hook for subclasses; nothing in this class calls it.
        /// </summary>
        protected virtual void LoadLanguage() {
        }

        public void DoInitialseComponents() {
            InitializeComponent();
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.Icon = TalmevelTemplates.CurrentTemplate.Icon;
        }

        protected void InitializeBrowser() {
            // Reduces the culture to its two-letter code, so German gives "de".
            string lang = new System.Globalization.CultureInfo(DALSAVELLanguage.LangId).TwoLetterISOLanguageName;
            // A blocking web call that runs before any cookie is written; on failure the
            // remote_host cookie gets "".
            string ip = GetPublicIPAddress();

            // The cookies must exist before Navigate below, or the first request would go without
            // them.
            InternetSetCookieEx(TalmevelTemplates.CurrentTemplate.DomainUrl, "token", _token, 0, 0);
            InternetSetCookieEx(TalmevelTemplates.CurrentTemplate.DomainUrl, "lang", lang, 0, 0);
            InternetSetCookieEx(TalmevelTemplates.CurrentTemplate.DomainUrl, "remote_host", ip, 0, 0);
            InternetSetCookieEx(TalmevelTemplates.CurrentTemplate.DomainUrl, "view_ref", TalmevelTemplates.CurrentTemplate.DomainUrl + "/documents/", 0, 0);
            InternetSetCookieEx(TalmevelTemplates.CurrentTemplate.DomainUrl, "current_folder", _currentFolder, 0, 0);


            theBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Browser_DocumentCompleted);
            theBrowser.Navigate(redirectPage);
        }

        /// <summary>
        /// Posts _talmeVelIdList as a JSON array. Any failure returns null, whether from the
        /// network, an error status or an unreadable reply, so callers must check for null.
        /// </summary>
        protected IdListContainer InitializeUriList() {
            var client = new WebClient();
            try {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // The same token goes out both as the Authorization header and as the t query
                // parameter.
                client.Headers[HttpRequestHeader.Authorization] = _token;

                string lang = new System.Globalization.CultureInfo(DALSAVELLanguage.LangId).TwoLetterISOLanguageName;
                client.Headers["x-lang"] = lang;

                var json = JsonConvert.SerializeObject(_talmeVelIdList);
                Uri uri = new Uri(TalmevelTemplates.CurrentTemplate.DomainUrl + "/document/idlist" + "?t=" + _token);

                // UploadString sends a POST; an error status throws and lands in the catch, which
                // returns null.
                return JsonConvert.DeserializeObject<IdListContainer>(
                             client.UploadString(uri, json)
                             );
            } catch (Exception) {
                return null;
            } finally {
                client.Dispose();
            }
        }

        #region browser events

        /// <summary>
        /// Each completed load adds an Unload handler; any exception is swallowed, so a page
        /// without a usable window does not fail the form.
        /// </summary>
        protected void Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            try {
                HtmlDocument doc = theBrowser.Document;
                HtmlElementEventHandler unhandler = new HtmlElementEventHandler(Window_Unload);
                theBrowser.Document.Window.Unload += unhandler;

            } catch (Exception) {
            }
        }

        /// <summary>
        /// Blocking request; when the address service cannot be reached the cookie stays empty.
        /// </summary>
        public string GetPublicIPAddress() {
            try {
                // The reply body is returned as-is; only WebException is caught, so other errors
                // reach the caller.
                return new WebClient().DownloadString("https://api.ipify.org");
            } catch (WebException) {
                return "";
            }
        }

        /// <summary>
        /// Unload fires when the page navigates away or closes, which ties the form's lifetime to
        /// that first page.
        /// </summary>
        protected void Window_Unload(object sender, HtmlElementEventArgs e) {
            Close();
        }

        #endregion

        /// <summary>
        /// Shown fires on first display, so the window comes to the front once.
        /// </summary>
        private void WebViewWindow_Shown(object sender, EventArgs e) {
            setFormToForeGround();
        }
    }
}
