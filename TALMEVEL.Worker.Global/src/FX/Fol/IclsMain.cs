/*
 * Declares conversion of an FxFolder into a Folder, controlled by a doSync flag.
 */
using TALMEVEL.CAPI.Types;
using TALMEVEL.SQL.DomainModel;

namespace TALMEVEL.Worker.Global.FX.Fol
{
    public interface IclsMain
    {
        Folder GetFolderFromFxFolder(FxFolder fxFolder, bool doSync);
    }
}
