namespace TALMEVEL.GUI.ContactManager
{
    /// <summary>
    /// Öffnet die Kontaktverwaltung; die Formulare erreichen die API über FoxWorkerMain
    /// </summary>
    public interface IclsMain
    {
        TALMEVEL.Worker.Main.IclsMain FoxWorkerMain { get; }
        void ShowContactManager();
    }
}
