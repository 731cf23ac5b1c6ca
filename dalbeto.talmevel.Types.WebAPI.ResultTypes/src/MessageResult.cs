using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// One message with its text.
    /// </summary>
    public class MessageResult : BaseResult
    {
        /// <summary>
        /// Zeitpunkt des Versands (yyy-MM-ddTHH:mm:ssZ)
        /// </summary>
        public string Created { get; set; }

        /// <summary>
        /// Nachrichten ID
        /// </summary>
        public Guid Id { get; set; }

        public bool IsRead { get; set; }

        public string MessageType { get; set; }

        public string SenderName { get; set; }

        public string Subject { get; set; }

        public string Text { get; set; }
    }
}
