namespace TALMEVEL.Localization.Resources.Talmevel {
    internal partial class LangStrings_it {
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAttributeDateTime {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeDateTime", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAttributeMultiline {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeMultiline", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAttributeNumeric {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeNumeric", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAttributeText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeText", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeBtnCancel {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeBtnCancel", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeBtnSave {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeBtnSave", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeColName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeColName", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeColStrDataType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeColStrDataType", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeColStrLength {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeColStrLength", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeColStrRows {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeColStrRows", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeDelete {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeDelete", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeGrpBoxDoxType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeGrpBoxDoxType", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeGrpBoyAttributes {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeGrpBoyAttributes", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeDatatType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeDatatType", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeLength {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeLength", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeName", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeRows {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeRows", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeLblDocTypeName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeLblDocTypeName", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg001Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg002Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg003Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg004Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg005Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg006Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg006Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeText", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeBtnAttributeRename {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeBtnAttributeRename", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeBtnClose {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeBtnClose", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeBtnGetDocTypeNameText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeBtnGetDocTypeNameText", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeColName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeColName", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeGrpBoxAttributes {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeGrpBoxAttributes", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeGrpBoxDoxType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeGrpBoxDoxType", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeLblAttributeNameNew {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeLblAttributeNameNew", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeLblAttributeNameOld {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeLblAttributeNameOld", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeLblDocTypeNameNew {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeLblDocTypeNameNew", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeLblDocTypeNameOld {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeLblDocTypeNameOld", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg001Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg002Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg003Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg004Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg005Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeText", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerBtnAdd {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnAdd", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerBtnChange {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnChange", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerBtnClose {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnClose", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerBtnDelete {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnDelete", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerColName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerColName", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerColStrDataType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerColStrDataType", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerColStrLength {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerColStrLength", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerColStrRows {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerColStrRows", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerLblAttributes {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerLblAttributes", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerLblDocTypes {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerLblDocTypes", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerLblSystemDocType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerLblSystemDocType", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerMsgDlg001Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerMsgDlg002Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadBtnDownload {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadBtnDownload", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadFDBDescription {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadFDBDescription", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadGrpBoxDownload {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadGrpBoxDownload", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadLblDownloadDir {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadLblDownloadDir", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadText {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg003", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnCheckAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnCheckAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnCollapseAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnCollapseAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnDownload {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnDownload", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnExpandAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnExpandAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnUncheckAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnUncheckAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMyDocumentsNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDocumentsNode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMyFavsNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyFavsNode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELNode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELNodeRootName {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELNodeRootName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELRecycleNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELRecycleNode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerRootNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerRootNode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerSharesWithNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerSharesWithNode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerText {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocACL {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocACL", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocAuditCompliance {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocAuditCompliance", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocDownload {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocDownload", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocIndex {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocIndex", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocPublish {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocPublish", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIFolAuditCompliance {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIFolAuditCompliance", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIFolderACL {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIFolderACL", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharePublic {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharePublic", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharesNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharesNode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoBtnOk {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoBtnOk", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoBtnSendLog {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoBtnSendLog", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoColName {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoColName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoColVersion {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoColVersion", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoLblCopyright {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoLblCopyright", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoLblName {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoLblName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoLblVersion {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoLblVersion", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoText {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListDocRepairMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListDocRepairMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListDocRepairMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListDocRepairMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListDocRepairMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListDocRepairMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg006Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsBtnDoError {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnDoError", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsBtnErrorReset {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnErrorReset", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsBtnExport {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnExport", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsBtnRefresh {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnRefresh", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsBtnSelectAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnSelectAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsBtnUnSelectAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnUnSelectAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsColDocFullName {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColDocFullName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsColDocFxModified {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColDocFxModified", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsColDocLocalModified {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColDocLocalModified", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsColFolFullName {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColFolFullName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsColFolFxModified {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColFolFxModified", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsColFolLocalModified {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColFolLocalModified", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg006Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg007Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg008Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg009Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg009Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg010Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg010Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg011Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg011Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg012Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg012Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg013Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg013Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg014Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg014Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg015Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg015Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg016Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg016Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg017Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg017Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg018Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg018Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg019Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg019Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsMsgDlg020Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg020Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsTabDoc {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsTabDoc", resourceCulture);
            }
        }
    }
}
