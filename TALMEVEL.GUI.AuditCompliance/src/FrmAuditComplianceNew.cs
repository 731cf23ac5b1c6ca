/*
 * Opens a modal web view window with audit-proof information for one document, built the same way
 * as the folder window. The id list holds the document id, but _currentFolder is set to the folder
 * that contains the document, not to the document itself. The redirect page comes from the
 * auditProofDocs link of the container returned by InitializeUriList. That link is joined to the
 * template's domain URL by plain concatenation, and the browser is started last.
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
    public class FrmAuditComplianceNew : WebViewWindow
    {
        #region private vars
        private System.ComponentModel.IContainer components;
        #endregion private vars

        #region public methods
        public FrmAuditComplianceNew(TALMEVEL.CAPI.IclsMain foxApi, FxDocument fxDocument)
        {
            this.DoInitialseComponents();
            _token = foxApi.Auth.Token;
            _talmeVelIdList = new List<string>();
            _talmeVelIdList.Add(fxDocument.Id.ToString());
            this.LoadLanguage();

            IdListContainer idListContainer = this.InitializeUriList();
            _currentFolder = fxDocument.FolderId.ToString();
            // If the container or any link along the chain is null, redirectPage is not assigned
            // here, and InitializeBrowser still runs.
            if (idListContainer != null && idListContainer._links != null && idListContainer._links.auditProofDocs != null)
            {
                this.redirectPage = TalmevelTemplates.CurrentTemplate.DomainUrl + idListContainer._links.auditProofDocs.href;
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
