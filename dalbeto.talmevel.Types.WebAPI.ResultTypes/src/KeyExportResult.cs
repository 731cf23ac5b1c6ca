namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Ergebnis eines Exports eines alten Schlüssels
    /// </summary>
    public class KeyExportResult : BaseResult
    {
        /// <summary>
        /// Der gematchte Schlüssel
        /// </summary>
        public string Data { get; set; }
    }
}
