namespace TALMEVEL.GUI.JobLists
{
    /// <summary>
    /// Which side of a conflicting document FrmRepairProgress keeps.
    /// </summary>
    public enum RepairType
    {
        KeepLocal,
        KeepCloud,
        KeepBoth
    }
}
