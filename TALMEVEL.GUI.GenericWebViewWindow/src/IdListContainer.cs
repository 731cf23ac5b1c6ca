/*
 * Plain data shapes that InitializeUriList fills from the JSON reply of the id-list request; each
 * property name matches a JSON key exactly, lowercase and underscore included.
 */
namespace TALMEVEL.GUI.GenericWebViewWindow {
    public class IdListContainer {
        public string id { get; set; }
        public string created { get; set; }
        public string lastUpdated { get; set; }
        public string[] ids { get; set; }
        /// <summary>
        /// Holds link objects whose href carries an address; any key missing from the reply leaves
        /// its property null.
        /// </summary>
        public IdLincCollection _links { get; set; }
    }

    public class IdLincCollection {
        public IdLinkContainer auditProofFolders { get; set; }
        public IdLinkContainer publish { get; set; }
        public IdLinkContainer self { get; set; }
        public IdLinkContainer auditProofDocs { get; set; }
    }

    public class IdLinkContainer {
        public string href { get; set; }
    }
}
