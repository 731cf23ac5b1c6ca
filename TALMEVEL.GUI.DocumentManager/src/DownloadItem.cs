namespace TALMEVEL.GUI.DocumentManager
{
    /// <summary>
    /// One checked document to download: its id, name, tree path, cloud folder path and folder id.
    /// </summary>
    public class DownloadItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public string CloudPath { get; set; }
        public string FolderId { get; set; }
    }
}
