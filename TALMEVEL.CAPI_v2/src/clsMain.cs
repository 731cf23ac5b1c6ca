/*
 * Bundles the Auth_v2 and Document_v2 clsMain objects behind one IclsMain and creates both in the
 * constructor. The Document_v2 one receives this instance, and the properties hand out those same
 * objects on every read.
 */
namespace TALMEVEL.CAPI_v2
{
    using log4net;

    public class clsMain : IclsMain
    {
        private TALMEVEL.CAPI_v2.Auth_v2.IclsMain _foxCapiAuth;
        private TALMEVEL.CAPI_v2.Document_v2.IclsMain _foxCapiDocument;
        /// <summary>
        /// One log4net logger named after this class.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public clsMain()
        {
            this._foxCapiAuth = new TALMEVEL.CAPI_v2.Auth_v2.clsMain();
            this._foxCapiDocument = new TALMEVEL.CAPI_v2.Document_v2.clsMain(this);
        }

        public TALMEVEL.CAPI_v2.Auth_v2.IclsMain Auth
        {
            get
            {
                return this._foxCapiAuth;
            }
        }

        public TALMEVEL.CAPI_v2.Document_v2.IclsMain Document
        {
            get
            {
                return this._foxCapiDocument;
            }
        }
    }
}
