namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// One field of a service template. FieldType holds an int that matches the values of the
    /// FieldType enum. RegEx validates input, and RegExErrorMessage is the text to show when that
    /// check fails.
    /// </summary>
    public class ServiceTemplateFieldResult : BaseResult
    {
        /// <summary>
        /// Feldname
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Beschreibung
        /// </summary>
        public string Description { get; set; }
        
        /// <summary>
        /// Feldtyp (integer)
        /// </summary>
        public int FieldType { get; set; }
        
        /// <summary>
        /// Regulärer Ausdruck für Inputvalidierung
        /// </summary>
        public string RegEx { get; set; }

        /// <summary>
        /// Vorgabetext, wenn Regulärer Ausdruck nicht passt.
        /// </summary>
        public string RegExErrorMessage { get; set; }
        
        /// <summary>
        /// ist Schlüsselfeld?
        /// </summary>
        public bool IsKey { get; set; }
    }
}
