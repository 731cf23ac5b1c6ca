namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Visibility settings for profile fields. Each property is a plain int code for one field of
    /// UserDetailsResult. No enum restricts the values, so any int can be received.
    /// </summary>
    public class ListVisibilityResult : BaseResult
    {
        /// <summary>
        /// EMail
        /// </summary>
        public int EmailAddress { get; set; }

        /// <summary>
        /// Telefon
        /// </summary>
        public int Telephone { get; set; }

        /// <summary>
        /// Mobil
        /// </summary>
        public int CellPhone { get; set; }

        /// <summary>
        /// Firma
        /// </summary>
        public int CompanyName { get; set; }

        /// <summary>
        /// Titel
        /// </summary>
        public int Title { get; set; }

        /// <summary>
        /// Vorname
        /// </summary>
        public int FirstName { get; set; }

        /// <summary>
        /// Nachname
        /// </summary>
        public int LastName { get; set; }

        /// <summary>
        /// Strasse
        /// </summary>
        public int Address { get; set; }

        /// <summary>
        /// PLZ
        /// </summary>
        public int ZipCode { get; set; }

        /// <summary>
        /// Ort
        /// </summary>
        public int City { get; set; }

        /// <summary>
        /// Bundesland
        /// </summary>
        public int Province { get; set; }

        /// <summary>
        /// Land
        /// </summary>
        public int Country { get; set; }

        /// <summary>
        /// Geburtstag
        /// </summary>
        public int Birthday { get; set; }
    }
}
