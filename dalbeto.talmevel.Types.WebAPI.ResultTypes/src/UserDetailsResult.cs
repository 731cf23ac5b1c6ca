using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Profile of a user. DateCreated and Birthday are strings, so callers must parse them. Title
    /// is an int code rather than text. Folders and Documents are long counts. RootFolderId cannot
    /// be null, so a missing root can only show up as Guid.Empty.
    /// </summary>
    public class UserDetailsResult : BaseResult
    {
        /// <summary>
        /// Zeitpunkt der Erstellung (yyy-MM-ddTHH:mm:ssZ)
        /// </summary>
        public string DateCreated { get; set; }

        /// <summary>
        /// Anmeldename des Benutzers
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// E-Mail-Adresse des Benutzers
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Anrede
        /// </summary>
        public int Title { get; set; }

        /// <summary>
        /// Firma
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Vorname
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Nachname
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Strasse
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// PLZ
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// Ort
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Provinz
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// Land (ISO 3166-1 Code)
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// Ordnerzahl
        /// </summary>
        public long Folders { get; set; }

        /// <summary>
        /// Dokumentenanzahl 
        /// </summary>
        public long Documents { get; set; }

        /// <summary>
        /// Gibt an, ob der oder die Daten des Benutzers als vertrauenswertig angesehen werden.
        /// </summary>
        public bool IsTrusted { get; set; }

        /// <summary>
        /// ID des Stammordners
        /// </summary>
        public Guid RootFolderId { get; set; }

        /// <summary>
        /// Letzte Aktivitäten des Nutzers
        /// </summary>
        public string About { get; set; }

        /// <summary>
        /// Geburtstag
        /// </summary>
        public string Birthday { get; set; }

        /// <summary>
        /// Gibt die Telefonnummer des Benutzers an.
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// Gibt die Handynummer des Benutzers an.
        /// </summary>
        public string CellPhone { get; set; }

        /// <summary>
        /// Public-Key-Infrastructure Key Identifier
        /// </summary>
        public string SID { get; set; }

        /// <summary>
        /// Liste der Authentifizierungsmethoden.
        /// </summary>
        public List<AuthMethodItem> AuthMethods { get; set; }

        /// <summary>
        /// Sprache des Benutzers.
        /// da, en
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// AuthMethods starts as an empty list, so a user with no extra sign-in methods yields an
        /// empty list rather than null.
        /// </summary>
        public UserDetailsResult()
        {
            this.AuthMethods = new List<AuthMethodItem>();
        }

        /// <summary>
        /// A sign-in method, identified by its name. Status is a plain int code and no enum
        /// restricts its values.
        /// </summary>
        public class AuthMethodItem
        {
            /// <summary>
            /// Name of the authentication method.
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// Status code of the method. It is not tied to any enum.
            /// </summary>
            public int Status { get; set; }
        }
    }
}
