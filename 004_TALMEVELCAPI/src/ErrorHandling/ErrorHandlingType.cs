namespace TALMEVEL.CAPI.ErrorHandling
{
    /// <summary>
    /// Where an error is reported to the user: a message box, a balloon notification, or not at
    /// all.
    /// </summary>
    public enum ErrorHandlingType
    {
        ShowInMessageBox,
        ShowInBallonNotification,
        DontShow
    }
}
