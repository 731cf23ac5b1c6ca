namespace TALMEVEL.GUI.Recycle
{
    /// <summary>
    /// Indexes of the sortable columns of the recycle grid, in the Designer's column order (hidden
    /// columns count).
    /// </summary>
    public enum ColumnHeaders
    {
        FileName = 1,
        FolderName = 5,
        FileCreateTime = 6,
        FileLastWriteTime = 7
    }
}
