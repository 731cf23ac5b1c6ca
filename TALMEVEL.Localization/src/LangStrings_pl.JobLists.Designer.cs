namespace TALMEVEL.Localization.Resources.Talmevel {
    internal partial class LangStrings_pl {
        
        internal static string DALSAVELGuiJobListsTabFol {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsTabFol", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListText {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiLoginBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiLoginBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiLoginBtnLogin {
            get {
                return ResourceManager.GetString("DALSAVELGuiLoginBtnLogin", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiLoginChkBoxPasswordChar {
            get {
                return ResourceManager.GetString("DALSAVELGuiLoginChkBoxPasswordChar", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiLoginLblPassword {
            get {
                return ResourceManager.GetString("DALSAVELGuiLoginLblPassword", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiLoginLblUsername {
            get {
                return ResourceManager.GetString("DALSAVELGuiLoginLblUsername", resourceCulture);
            }
        }
        
        internal static string FDXGUILoginMsgDlg001Text {
            get {
                return ResourceManager.GetString("FDXGUILoginMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string FDXGUILoginMsgDlg002Text {
            get {
                return ResourceManager.GetString("FDXGUILoginMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string FDXGUILoginMsgDlg003Text {
            get {
                return ResourceManager.GetString("FDXGUILoginMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiLoginText {
            get {
                return ResourceManager.GetString("DALSAVELGuiLoginText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainBoxFolderToolTip {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainBoxFolderToolTip", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainBoxPropertiesToolTip {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainBoxPropertiesToolTip", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainBtnLastChangeRefresh {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainBtnLastChangeRefresh", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblHeadLine {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblHeadLine", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblSpeicherGenutzt {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblSpeicherGenutzt", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblSpeicherGesamt {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblSpeicherGesamt", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblSyncState {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblSyncState", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblSyncStateDetail {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblSyncStateDetail", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblSyncStateHeadline {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblSyncStateHeadline", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblSyncStatesError {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblSyncStatesError", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblSyncStatesPaused {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblSyncStatesPaused", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblSyncStatesReady {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblSyncStatesReady", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblSyncStatesSync {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblSyncStatesSync", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblSyncStatesUnkown {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblSyncStatesUnkown", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMainLblTarif {
            get {
                return ResourceManager.GetString("DALSAVELGuiMainLblTarif", resourceCulture);
            }
        }
        
        internal static string FDXGUIMsgDlgBtnCancel {
            get {
                return ResourceManager.GetString("FDXGUIMsgDlgBtnCancel", resourceCulture);
            }
        }
        
        internal static string FDXGUIMsgDlgBtnNo {
            get {
                return ResourceManager.GetString("FDXGUIMsgDlgBtnNo", resourceCulture);
            }
        }
        
        internal static string FDXGUIMsgDlgBtnOK {
            get {
                return ResourceManager.GetString("FDXGUIMsgDlgBtnOK", resourceCulture);
            }
        }
        
        internal static string FDXGUIMsgDlgBtnYes {
            get {
                return ResourceManager.GetString("FDXGUIMsgDlgBtnYes", resourceCulture);
            }
        }
        
        internal static string FDXGUIMsgDlgChkBoxStopShowMsg {
            get {
                return ResourceManager.GetString("FDXGUIMsgDlgChkBoxStopShowMsg", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMsgDlgMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiMsgDlgMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecycleMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecycleMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecycleMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecycleMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecycleMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecycleMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecycleMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecycleMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecycleMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecycleMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerBtnDeleteAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerBtnDeleteAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerBtnDeleteDoc {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerBtnDeleteDoc", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerBtnOk {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerBtnOk", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerBtnRefresh {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerBtnRefresh", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerBtnRestore {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerBtnRestore", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerColCreationTime {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerColCreationTime", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerColFileName {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerColFileName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerColLastWriteTime {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerColLastWriteTime", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerColPath {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerColPath", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerText {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRepairProgressText {
            get {
                return ResourceManager.GetString("DALSAVELGuiRepairProgressText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncFolderBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncFolderBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncFolderBtnCheckAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncFolderBtnCheckAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncFolderBtnExpandAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncFolderBtnExpandAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncFolderBtnNotExpandAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncFolderBtnNotExpandAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncFolderBtnOk {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncFolderBtnOk", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncFolderBtnUnCheckAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncFolderBtnUnCheckAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncFolderLblSyncHinweis {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncFolderLblSyncHinweis", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncFolderText {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncFolderText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncMsgDlg006Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiSelectivSyncMsgDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiSelectivSyncMsgDlg007Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayBtnRegister {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayBtnRegister", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayBtnUnregister {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayBtnUnregister", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayLblInfo {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayLblInfo", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayMsgDlg006Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayMsgDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayMsgDlg007Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayMsgDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayMsgDlg008Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiShellIconOverlayText {
            get {
                return ResourceManager.GetString("DALSAVELGuiShellIconOverlayText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiTaCAcceptBtnAccept {
            get {
                return ResourceManager.GetString("DALSAVELGuiTaCAcceptBtnAccept", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiTaCAcceptBtnReject {
            get {
                return ResourceManager.GetString("DALSAVELGuiTaCAcceptBtnReject", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiTaCAcceptChkBoxAcceptTaC {
            get {
                return ResourceManager.GetString("DALSAVELGuiTaCAcceptChkBoxAcceptTaC", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiTaCAcceptMsgDlg01Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiTaCAcceptMsgDlg01Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiTaCAcceptMsgDlg02Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiTaCAcceptMsgDlg02Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiTaCAcceptText {
            get {
                return ResourceManager.GetString("DALSAVELGuiTaCAcceptText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadProgressBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadProgressBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadProgressText {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadProgressText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardBtnAddFiles {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardBtnAddFiles", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardBtnContactAdd {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardBtnContactAdd", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardBtnCreateFolder {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardBtnCreateFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardBtnDocTypeManager {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardBtnDocTypeManager", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardBtnGroupAdd {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardBtnGroupAdd", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardBtnUpload {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardBtnUpload", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardChkBoxFavourite {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardChkBoxFavourite", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardChkBoxMakeOnZipFile {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardChkBoxMakeOnZipFile", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardChkBoxPublish {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardChkBoxPublish", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardChkBoxSourceFileDelete {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardChkBoxSourceFileDelete", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardColAclIdentifier {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardColAclIdentifier", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardColAclRead {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardColAclRead", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardColAclUsername {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardColAclUsername", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardColAclWrite {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardColAclWrite", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardColName {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardColName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardColValue {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardColValue", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderBtnContactAdd {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderBtnContactAdd", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderBtnCreateFolder {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderBtnCreateFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderBtnGroupAdd {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderBtnGroupAdd", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderColAclIdentifier {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderColAclIdentifier", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderColAclRead {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderColAclRead", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderColAclUsername {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderColAclUsername", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderColAclWrite {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderColAclWrite", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderLblClearUserAclList {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderLblClearUserAclList", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderLblContacts {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderLblContacts", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderLblDocAcl {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderLblDocAcl", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderLblDocTypeId {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderLblDocTypeId", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderlblFolderDocDefault {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderlblFolderDocDefault", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderLblFolderName {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderLblFolderName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderLblGroups {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderLblGroups", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderLblMessage {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderLblMessage", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderLblParentFolder {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderLblParentFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderMsgDlg006Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderMsgDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderMsgDlg007Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderMsgDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderMsgDlg008Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderReplaceRootReplaceRoot {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderReplaceRootReplaceRoot", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderText {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardFrmChangeDisplayNameBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardFrmChangeDisplayNameBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardFrmChangeDisplayNameBtnOk {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardFrmChangeDisplayNameBtnOk", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardFrmChangeDisplayNameLblDisplayName {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardFrmChangeDisplayNameLblDisplayName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardFrmChangeDisplayNameText {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardFrmChangeDisplayNameText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblClearDocAttribList {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblClearDocAttribList", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblClearUserAclList {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblClearUserAclList", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblContacts {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblContacts", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblDescription {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblDescription", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblDocAcl {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblDocAcl", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblDocTypeAttributes {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblDocTypeAttributes", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblDocTypes {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblDocTypes", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblFileList {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblFileList", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblFolderList {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblFolderList", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblGroups {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblGroups", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg008Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg009Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg009Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg010Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg010Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg011Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg011Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg012Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg012Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg013Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg013Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg014Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg014Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg015Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg015Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg016Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg016Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg017Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg017Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardOpenDilaogTitle {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardOpenDilaogTitle", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardText {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardTPAttributes {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardTPAttributes", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardTPFiles {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardTPFiles", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardTPFolder {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardTPFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardTPMessage {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardTPMessage", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardTPSharing {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardTPSharing", resourceCulture);
            }
        }
    }
}
