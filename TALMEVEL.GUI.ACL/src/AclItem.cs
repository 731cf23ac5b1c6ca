/*
 * Plain property bag holding an SID string, username, image, integer rights and read/write flags;
 * no code keeps rights consistent with the flags.
 */
using System;
using System.Drawing;

namespace TALMEVEL.GUI.ACL
{
    public class AclItem
    {
        public String SID { get; set; }

        public String username { get; set; }

        public Image imgIdentifier { get; set; }

        public int rights { get; set; }

        public bool read { get; set; }

        public bool write { get; set; }
    }
}
