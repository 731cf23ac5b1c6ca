using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Key metadata only; no key material is carried in this result.
    /// </summary>
    public class KeyDetailsResult : BaseResult
    {
        /// <summary>
        /// Der Id des Schlüssels.
        /// </summary>
        public Guid KeyId { get; set; }

        /// <summary>
        /// Der Name des Schlüssels.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Der Hinweis für die Passphrase.
        /// </summary>
        public string KeyHint { get; set; }

        /// <summary>
        /// Zeitstempel für die Erstellung.
        /// </summary>
        public string Created { get; set; }

        /// <summary>
        /// True wenn der Schlüssel der Standardschlüssel ist.
        /// </summary>
        public bool IsDefaultKey { get; set; }
    }
}
