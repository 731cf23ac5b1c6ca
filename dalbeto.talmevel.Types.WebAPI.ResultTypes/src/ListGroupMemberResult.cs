using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Result of listing the members of a group.
    /// </summary>
    public class ListGroupMemberResult : BaseResult
    {

        /// <summary>
        /// Liste der Gruppen Zugehörigkeiten
        /// </summary>
        public List<Item> Items { get; set; }

        /// <summary>
        /// Items is created empty, so a group with no members yields an empty list.
        /// </summary>
        public ListGroupMemberResult()
        {
            this.Items = new List<Item>();
        }

        /// <summary>
        /// One member. SID is the identifier that is always meant to be present, while UserName may
        /// be null when the name is not known.
        /// </summary>
        public class Item
        {
            
            /// <summary>
            /// Wenn bekannt, auch der Name des Benutzers&gt;
            /// </summary>
            public string UserName { get; set; }
            
            /// <summary>
            /// SID des Benutzers.
            /// </summary>
            public string SID { get; set; }

        }

    }
}
