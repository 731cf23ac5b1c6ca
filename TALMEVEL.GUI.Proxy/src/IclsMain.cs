namespace TALMEVEL.GUI.Proxy
{
    //Internface to connect with main application.
    public interface IclsMain
    {
        /// <summary>
        /// Shows the proxy settings dialog modally.
        /// </summary>
        void ShowDialogFrmProxy();

    }
}
