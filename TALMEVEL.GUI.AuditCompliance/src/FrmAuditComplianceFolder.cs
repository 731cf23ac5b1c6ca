/*
 * Opens a modal web view window with audit-proof information for one folder. The constructor
 * builds the window's controls, stores the API session token and a one-entry id list holding the
 * folder id, and sets the localized title. It then asks InitializeUriList for a link container.
 * When the container has an auditProofFolders link, the page to open is the template's domain URL
 * joined to that link's href. The browser is started last.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.GUI.GenericWebViewWindow;

namespace TALMEVEL.GUI.AuditCompliance
{
    public class FrmAuditComplianceFolder : WebViewWindow
    {
        #region private vars
        private System.ComponentModel.IContainer components;
        #endregion private vars

        #region public methods
        /// <summary>
        /// The token and id list are set before InitializeUriList runs, and redirectPage is set
        /// before InitializeBrowser runs.
        /// </summary>
        public FrmAuditComplianceFolder(TALMEVEL.CAPI.IclsMain foxApi, FxFolder fxFolder)
        {
            this.DoInitialseComponents();
            _token = foxApi.Auth.Token;
            _talmeVelIdList = new List<string>();
            _talmeVelIdList.Add(fxFolder.Id.ToString());
            this.LoadLanguage();

            IdListContainer idListContainer = this.InitializeUriList();
            _currentFolder = fxFolder.Id.ToString();
            // Each level of the link chain is checked for null; if any level is missing,
            // redirectPage is not assigned here.
            if (idListContainer != null && idListContainer._links != null && idListContainer._links.auditProofFolders != null )
            {
                this.redirectPage = TalmevelTemplates.CurrentTemplate.DomainUrl + idListContainer._links.auditProofFolders.href;
            }
            this.InitializeBrowser();
            
            return;
        }
        #endregion public methods

        #region protected methods
        protected override void LoadLanguage()
        {
            this.Text = DALSAVELLanguage.getString("DALSAVELGuiAuditComplianceFrmAuditComplianceText");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion protected methods


    }
}
