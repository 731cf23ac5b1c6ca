using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Tenant details, one item per tenant.
    /// </summary>
    public class TenantDetailsResult : BaseResult
    {
        /// <summary>
        /// Items starts empty, so callers can iterate it without a null check.
        /// </summary>
        public TenantDetailsResult() {
            this.Items = new List<Item>();
        }

        /// <summary>
        /// Detail-Auflistung
        /// </summary>
        public List<Item> Items { get; set; }

        /// <summary>
        /// BusinessType is a plain int. Only 0, 1 and 2 are documented, where 0 means the value is
        /// not set and is controlled by the licence key.
        /// </summary>
        public class Item
        {

            /// <summary>
            /// 0 = noch nicht gesetzt (wird dann über den Lizenzschlüssel gesteuert
            /// 1 = Gewerblich
            /// 2 = Privat
            /// </summary>
            public int BusinessType { get; set; }

            /// <summary>
            /// Name des Mandanten
            /// </summary>
            public string TenantName { get; set; }
        }
    }
}
