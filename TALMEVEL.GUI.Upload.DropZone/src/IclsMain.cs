namespace TALMEVEL.GUI.Upload.DropZone
{
    /// <summary>
    /// Shows, enables, disables and closes the floating drop zone.
    /// </summary>
    public interface IclsMain
    {
        void ShowDropZone(bool enableDrop = true);
        void EnableDropZone();
        void DisableDropZone();
        void CloseDropZone();
    }
}
