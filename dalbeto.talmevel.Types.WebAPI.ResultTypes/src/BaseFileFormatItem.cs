namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Ein Dateiformat, wie wir das kennen.
    /// </summary>
    public class BaseFileFormatItem
    {
        /// <summary>
        /// Holds only the extension of a file format, with no rule in this type about a leading dot
        /// or letter case.
        /// </summary>
        public string Extension { get; set; }
    }
}
