namespace TALMEVEL.GUI.Attributes
{
    /// <summary>
    /// Interface für die wichtigsten Ereignisse
    /// </summary>
    public interface IclsMain
    {
        /// <summary>
        /// Öffnet das Attributes-Fenster
        /// </summary>
        /// <param name="fxDocument"></param>
        void ShowAttributes(TALMEVEL.CAPI.Types.FxDocument fxDocument);
        /// <summary>
        /// Schliesst das Attributes-Fenster
        /// </summary>
        void CloseAttributes();

    }
}
