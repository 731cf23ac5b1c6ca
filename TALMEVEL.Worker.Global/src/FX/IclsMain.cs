/*
 * Groups the remote document and folder contracts under one entry point.
 */
namespace TALMEVEL.Worker.Global.FX
{
    public interface IclsMain
    {
        Doc.IclsMain Doc { get; }
        Fol.IclsMain Fol { get; }
    }
}
