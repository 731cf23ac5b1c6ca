namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Whole document content in memory as a byte array, so very large files take the same amount
    /// of memory here.
    /// </summary>
    public class GetFileDataResult : BaseResult
    {
        /// <summary>
        /// Die entschlüsselten Daten des Dokuments
        /// </summary>
        public byte[] Data { get; set; }
    }
}
