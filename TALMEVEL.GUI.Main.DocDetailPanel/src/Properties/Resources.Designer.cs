namespace TALMEVEL.GUI.Main.DocDetailPanel.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TALMEVEL.GUI.Main.DocDetailPanel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap uEA45_page_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uEA45_page_16x16")));
            }
        }
    }
}
