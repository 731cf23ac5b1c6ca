namespace TALMEVEL.GUI.PublishDoc
{
    /// <summary>
    /// Öffnet das Fenster zum Veröffentlichen eines Dokuments
    /// </summary>
    public interface IclsMain
    {
        void ShowPublishDoc(TALMEVEL.CAPI.Types.FxDocument fxDocument);
    }
}
