/*
 * Data holder pairing an account SID and name with an image, a rights number and read/write flags.
 */
namespace TALMEVEL.GUI.Upload.Wizard
{
    public class ACL
    {
        public string SID { get; set; }
        public string username { get; set; }
        public System.Drawing.Image imgIdentifier { get; set; }

        /// <summary>
        /// Nothing here keeps rights in step with read and write; each is set separately.
        /// </summary>
        public int rights { get; set; }
        public bool read { get; set; }
        public bool write { get; set; }

    }
}
