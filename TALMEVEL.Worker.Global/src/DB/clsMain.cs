/*
 * Builds the document and folder data-access objects from one global worker object and exposes
 * them through the Doc and Fol properties, so both read and write through that same object.
 */
using TALMEVEL.Worker.Global.DB.Doc;
using TALMEVEL.Worker.Global.DB.Fol;
using log4net;
using System.Reflection;

namespace TALMEVEL.Worker.Global.DB
{
    public class clsMain : IclsMain
    {
        #region Privates

        private Doc.IclsMain _doc;
        private Fol.IclsMain _fol;
        #endregion


        #region Privates

        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion


        #region Constructor

        /// <summary>
        /// Both are created here and never replaced, so the properties always return these
        /// instances.
        /// </summary>
        public clsMain(Global.IclsMain foxWorkerGlobal)
        {
            _doc = new Doc.clsMain(foxWorkerGlobal);
            _fol = new Fol.clsMain(foxWorkerGlobal);

        }

        ~clsMain()
        {
        }
        #endregion

        #region Public
        public Doc.IclsMain Doc => _doc;
        public Fol.IclsMain Fol => _fol;
        #endregion
    }
}
