/*
 * Groups the document and folder helpers for the FX area and exposes them through the Doc and Fol
 * properties. Both helpers are built from the same global worker, so they share its settings, such
 * as the root folder.
 */
using System.Reflection;

using log4net;

namespace TALMEVEL.Worker.Global.FX
{
    public class clsMain : IclsMain
    {
        #region private
        private FX.Doc.IclsMain _doc;
        private FX.Fol.IclsMain _fol;

        private readonly ILog log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region public constructor
        public clsMain(Worker.Global.IclsMain foxWorkerGlobal)
        {
            _doc = new Worker.Global.FX.Doc.clsMain(foxWorkerGlobal);
            _fol = new FX.Fol.clsMain(foxWorkerGlobal);
        }
        #endregion
        #region public destructor
        ~clsMain()
        {

        }
        #endregion

        #region Instances
        public Doc.IclsMain Doc { get => _doc; }
        public Fol.IclsMain Fol {  get => _fol; }
        #endregion
    }
}
