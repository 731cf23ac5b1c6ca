namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class DocumentPublicSettingsResult : BaseResult
    {
        /// <summary>
        /// DocumentId is a string here, unlike the Guid used in the other results.
        /// </summary>
        public string DocumentId { get; set; }

        /// <summary>
        /// TRUE, wenn ein Dokument mit einem Passwort geschützt ist.
        /// BITTE BEACHTEN: Wird das Dokument über die API angefordert, so schützt
        /// IsPublicPasswordProtected nicht den Zugriff auf das Dokument.
        /// </summary>
        public bool IsProtected { get; set; }

        /// <summary>
        /// Password if IsProtected = true
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// True when an expiry is set for public access; PublicUntil then holds the date.
        /// </summary>
        public bool IsPublicUntil { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string PublicUntil { get; set; }
    }
}
