using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Confirms decryption by returning the document's Id.
    /// </summary>
    public class DocumentDecryptResult : BaseResult
    {
        /// <summary>
        /// ID des entschlüsselten Dokuments
        /// </summary>
        public Guid DocumentId { get; set; }
    }
}
