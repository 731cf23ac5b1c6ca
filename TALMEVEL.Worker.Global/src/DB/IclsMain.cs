/*
 * Groups the document and folder database contracts under one entry point.
 */
namespace TALMEVEL.Worker.Global.DB
{
    public interface IclsMain
    {
        DB.Doc.IclsMain Doc { get; }
        DB.Fol.IclsMain Fol { get; }
    }
}
