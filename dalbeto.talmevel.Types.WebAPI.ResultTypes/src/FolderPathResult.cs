namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Only the path string, with segments alternating name and Guid as in the example; names
    /// appear URL-encoded, so "%20" stands for a space.
    /// </summary>
    public class FolderPathResult : BaseResult
    {
        /// <summary>
        /// Der Pfad zur aktuellen Ordnerlöcation aus Name und ID des Ordners bestehend.
        /// Beispiel: Neuer%20Ordner/c82a55fa-c133-40e3-83d3-2b4e14d8ecae/Neuer%20Ordner/58e08abd-1e9d-4df8-8b64-905b9f3c0755
        /// </summary>
        public string Path { get; set; }
    }
}
