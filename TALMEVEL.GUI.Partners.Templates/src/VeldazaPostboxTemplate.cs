/*
 * Supplies the VELDAZA Postbox branding from three sources: fixed colour, title and help strings;
 * addresses that appSettings entries may override; and icons and images read from manifest
 * resources of this assembly. Init fills the private fields from embedded streams named by
 * ResourcePath plus an asset name. The public getters only return those fields, so they read null
 * before Init and again after Dispose clears them. Dispose releases the icons and the logo, and
 * TalmevelTemplates calls it before it drops or replaces the instance.
 */
using System.Configuration;
using System.Drawing;
using System.Reflection;
namespace TALMEVEL.GUI.Partners.Templates
{
    public class VeldazaPostboxTemplate : IPartnerTemplate
    {

        #region IPartnerTemplate

        /// <summary>
        /// Backing fields for the icon and image properties; each stays null until Init assigns it.
        /// </summary>
        private Icon _icon;
        private Image _ImageLogoIcon;
        private Icon _check;
        private Icon _error;
        private Icon _offline;
        private Icon _systrayIcon;
        private Icon _hint;
        private Icon _pause;
        private Icon _refresh1;
        private Icon _refresh2;
        private Icon _unknown;
        private Image _logo;
        private Image _ImageDropzoneDisable;
        private Image _ImageDropzoneEnable;

        #region Farben

        public string PrimaryColor { get { return "#003882"; } }
        public string SecondaryColor { get { return "#879EBE"; } }
        /// <summary>
        /// Title and footer backgrounds reuse the primary and secondary colours, so changing those
        /// two also changes these.
        /// </summary>
        public string TitleBackgroundColor { get { return PrimaryColor; } }
        public string FooterBackgroundColor { get { return SecondaryColor; } }

        #endregion

        #region Icons

        /// <summary>
        /// The internal setters let code inside this assembly replace an asset after Init; Dispose
        /// then releases whatever the field holds at that time.
        /// </summary>
        public Icon Icon  { get { return _icon; } internal set { _icon = value; } }
        public Image ImageLogoIcon { get { return _ImageLogoIcon; } internal set { _ImageLogoIcon = value; } }

        public Image Logo { get { return _logo; } internal set { _logo = value; } }

        public System.Drawing.Image ImageDropzoneDisable { get { return _ImageDropzoneDisable; } internal set { _ImageDropzoneDisable = value; } }

        public System.Drawing.Image ImageDropzoneEnable { get { return _ImageDropzoneEnable; } internal set { _ImageDropzoneEnable = value; } }



        /// <summary>
        /// Both titles return the same constant text, and the interpolated string has no
        /// placeholders.
        /// </summary>
        public string AppTitle { get { return $"VELDAZA Postbox-sync"; } }
        public string FullAppTitle { get { return $"VELDAZA Postbox-sync";} }

        public Icon Check { get { return _check; } internal set { _check = value; } }

        public Icon Error { get { return _error; } internal set { _error=value; } }

        public Icon Offline { get { return _offline; } internal set { _offline=value; } }

        public Icon SystrayIcon { get { return _systrayIcon; } internal set { _systrayIcon=value; } }

        public Icon Hint { get { return  _hint; } internal set { _hint=value; } }

        public Icon Pause { get { return _pause; } internal set { _pause=value; } }

        public Icon Refresh1 { get { return _refresh1; } internal set { _refresh1=value; } }

        public Icon Refresh2 { get { return _refresh2; } internal set { _refresh2=value; } }
        public Icon Unknown { get { return _unknown; } internal set { _unknown=value; } }

        #endregion

        #region Url
        /// <summary>
        /// An appSetting of the same name, when set, takes the place of the fixed address.
        /// </summary>
        public string DomainUrl { get { return setting("DomainUrl", "https://postbox.example"); } }
        public string UpdateUrl { get { return setting("UpdateUrl", "https://postbox.example/sync/xml"); } }

        public string UpdateUrlPortable { get { return setting("UpdateUrlPortable", "https://postbox.example/sync/xml"); } }

        /// <summary>
        /// Reads the appSettings entry on every property access, not once. A missing key gives null
        /// and an empty value gives an empty string, and both fall back to the fixed address. Any
        /// other value is returned unchanged, so a key set to a nonempty address replaces the fixed
        /// one.
        /// </summary>
        private static string setting(string key, string fixedUrl)
        {
            string url = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(url) ? fixedUrl : url;
        }
        #endregion

        #region Help URL

        /// <summary>
        /// Help addresses are fixed and, unlike DomainUrl and the update addresses, ignore
        /// configuration.
        /// </summary>
        public string HelpCenterDE { get { return "https://helpcenter.example/documentation/sync"; } }
        public string HelpCenterEN { get { return "https://helpcenter.example/documentation/sync/en"; } }
        public string HelpCenterNL { get { return "https://helpcenter.example/documentation/sync/en"; } }

        #endregion

        #region Licence-Ids

        /// <summary>
        /// Licence identifiers are fixed strings and are not read from configuration.
        /// </summary>
        public string ApplicationId { get { return "YOUR_APPLICATION_ID"; } }
        public string DeveloperId { get { return "YOUR_DEVELOPER_ID"; } }

        #endregion

        #region Resources & Embedded

        /// <summary>
        /// Names a resource base in the localization namespace, separate from the assets found
        /// under ResourcePath.
        /// </summary>
        public string LanguageResources { get { return "TALMEVEL.Localization.Resources.Talmevel.LangStrings"; } }
        /// <summary>
        /// The trailing dot is required: Init appends names such as assets.check.ico directly, so
        /// the manifest name becomes this prefix, the folder and the file name joined by dots.
        /// </summary>
        public string ResourcePath { get { return "TALMEVEL.GUI.Partners.Templates.VELDAZAPostbox."; } }

        /// <summary>
        /// Loads the assets one after another. GetManifestResourceStream returns null for an
        /// unknown name, and the Icon or Bitmap constructor then throws, so fields after the
        /// failing line keep their previous values.
        /// </summary>
        public void Init()
        {
            var currentAssembly = Assembly.GetExecutingAssembly();
            _check = new Icon(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.check.ico"));
            _error = new Icon(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.error.ico"));
            _hint=new Icon(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.hint.ico"));
            _icon = new Icon(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.icon.ico"));
            // The same .ico resource is read a second time as a Bitmap so that it can serve where
            // an Image rather than an Icon is needed.
            _ImageLogoIcon= new Bitmap(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.icon.ico"));

            _logo = new Bitmap(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.logo-1.png"));
            _ImageDropzoneDisable = new Bitmap(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.DropZoneDisabled.png"));
            _ImageDropzoneEnable = new Bitmap(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.DropZoneEnable.png"));
            _offline = new Icon(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.offline.ico"));
            // The systray icon is taken from the online asset, while offline, pause and refresh
            // have icons of their own.
            _systrayIcon = new Icon(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.online.ico"));
            _pause= new Icon(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.pause.ico"));
            _refresh1 = new Icon(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.refresh-1.ico"));
            _refresh2 = new Icon(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.refresh-2.ico"));
            _unknown = new Icon(currentAssembly.GetManifestResourceStream(ResourcePath + "assets.unknow.ico"));
        }

        /// <summary>
        /// Each field is checked, disposed and set to null, so a second call, or a call before
        /// Init, does nothing further.
        /// </summary>
        public void Dispose()
        {
            if (_icon != null) { _icon.Dispose(); _icon = null; }
            if (_logo != null) { _logo.Dispose(); _logo = null; }
            if (_check != null) { _check.Dispose(); _check = null; }
            if (_error != null) { _error.Dispose(); _error = null; }
            if (_offline != null) { _offline.Dispose(); _offline = null; }
            if (_systrayIcon != null) { _systrayIcon.Dispose(); _systrayIcon = null; }
            if (_hint != null) { _hint.Dispose(); _hint = null; }
            if (_pause != null) { _pause.Dispose(); _pause = null; }
            if (_refresh1 != null) { _refresh1.Dispose(); _refresh1 = null; }
            if (_refresh2 != null) { _refresh2.Dispose(); _refresh2 = null; }
            if (_unknown != null) { _unknown.Dispose(); _unknown=null; }

        }

        #endregion
        #endregion
    }
}
