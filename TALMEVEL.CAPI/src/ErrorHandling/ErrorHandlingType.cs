namespace TALMEVEL.CAPI.ErrorHandling
{
    /// <summary>
    /// Where an error is reported to the user: a message box (Modal), a balloon notification
    /// (ToolTip), not at all (NONE), collected for the sync run's summary (Local), or left out of
    /// that summary (NoHandlingRequired).
    /// </summary>
    public enum ErrorHandlingType
    {
        Modal,
        ToolTip,
        NONE,
        Local,
        NoHandlingRequired
    }
}
