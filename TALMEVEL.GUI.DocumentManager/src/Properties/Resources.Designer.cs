namespace TALMEVEL.GUI.DocumentManager.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TALMEVEL.GUI.DocumentManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap uEA18_doctypesmall_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uEA18_doctypesmall_16x16")));
            }
        }

        internal static System.Drawing.Bitmap uEA58_share_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uEA58_share_16x16")));
            }
        }

        internal static System.Drawing.Bitmap uEA42_openexternal_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uEA42_openexternal_16x16")));
            }
        }

        internal static System.Drawing.Bitmap uEA25_graduate_neu_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uEA25_graduate_neu_16x16")));
            }
        }

        internal static System.Drawing.Bitmap uEA1B_download_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uEA1B_download_16x16")));
            }
        }
    }
}
