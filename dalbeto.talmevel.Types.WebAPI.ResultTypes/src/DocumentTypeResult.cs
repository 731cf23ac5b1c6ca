using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Eine detaillierte Informationen über ein Dokumenttypen
    /// </summary>
    public class DocumentTypeResult : BaseResult
    {
        /// <summary>
        /// Die ID des Dokumenttypen
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Der Name des Dokumenttypen
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Liste der Attribute des Dokumenttypen
        /// </summary>
        public List<DocTypeAttribute> Attributes { get; set; }

        /// <summary>
        /// PROTOTYYP. ÄNDERUGNEN MÖGLICH.
        /// </summary>
        public bool IsSystem { get; set; }

        /// <summary>
        /// Obwohl der Konstruktor im Modelvalidator verwendet wird,
        /// muss er leider nach Aussen sichtbar sein.
        /// </summary>
        public DocumentTypeResult()
        {
            // The list is created here so a serialized result always carries an array, empty when
            // the type has no attributes.
            Attributes = new List<DocTypeAttribute>();
        }
    }
}
