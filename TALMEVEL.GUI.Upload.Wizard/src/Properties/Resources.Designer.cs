namespace TALMEVEL.GUI.Upload.Wizard.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TALMEVEL.GUI.Upload.Wizard.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap uEA04_avatar_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uEA04_avatar_16x16")));
            }
        }

        internal static System.Drawing.Bitmap uEA6A_usergroup_16x16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("uEA6A_usergroup_16x16")));
            }
        }
    }
}
