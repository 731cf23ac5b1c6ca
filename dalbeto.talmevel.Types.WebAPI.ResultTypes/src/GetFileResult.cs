namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Ergebnis mit Daten zum verschlüsselten Dokument
    /// </summary>
    public class GetFileResult : BaseResult
    {
        /// <summary>
        /// Volle Größe in Bytes
        /// </summary>
        public long ContentLength { get; set; }

        /// <summary>
        /// Der Dateiname
        /// </summary>
        public string FileName { get; set; }
    }
}
