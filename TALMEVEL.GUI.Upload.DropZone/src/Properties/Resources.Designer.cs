namespace TALMEVEL.GUI.Upload.DropZone.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TALMEVEL.GUI.Upload.DropZone.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap uEA1B_download_64x64 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uEA1B_download_64x64")));
            }
        }

        internal static System.Drawing.Bitmap DropZoneDisable {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DropZoneDisable")));
            }
        }
    }
}
