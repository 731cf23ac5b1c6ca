/*
 * Carries one file format entry, described only by its extension.
 */
namespace TALMEVEL.CAPI.Types
{
    public class FxBaseFileFormatItem
    {
        public string Extension { get; set; }
    }
}
