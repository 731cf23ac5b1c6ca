using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Result of listing messages.
    /// </summary>
    public class ListMessagesResult : BaseResult
    {

        /// <summary>
        /// Nachrichtenliste
        /// </summary>
        public List<Item> Items { get; set; }

        /// <summary>
        /// Items is created empty, so an empty mailbox yields an empty list rather than null.
        /// </summary>
        public ListMessagesResult()
        {
            this.Items = new List<Item>();
        }

        /// <summary>
        /// Message header only: no body is carried here. Created is a string timestamp. This same
        /// type is reused for UserOverviewResult.LatestMessages, so changing it changes both
        /// results.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Zeitpunkt des Versands (yyy-MM-ddTHH:mm:ssZ)
            /// </summary>
            public string Created { get; set; }

            /// <summary>
            /// Nachrichten ID
            /// </summary>
            public Guid Id { get; set; }

            /// <summary>
            /// Name des Absenders
            /// </summary>
            public string SenderName { get; set; }

            /// <summary>
            /// Nachrichtenbetreff
            /// </summary>
            public string Subject { get; set; }

            /// <summary>
            /// Gibt an, ob die Nachricht bereits gelesen wurde.
            /// </summary>
            public bool IsRead { get; set; }

        }

    }
}
