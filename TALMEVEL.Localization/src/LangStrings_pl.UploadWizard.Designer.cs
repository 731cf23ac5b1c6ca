namespace TALMEVEL.Localization.Resources.Talmevel {
    internal partial class LangStrings_pl {

        internal static string DALSAVELGuiUploadWizardTSMIDelete {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardTSMIDelete", resourceCulture);
            }
        }

        internal static  string DALSAVELGuiUploadWizardTSMIRename {
            get {
            		 return ResourceManager.GetString("DALSAVELGuiUploadWizardTSMIRename", resourceCulture);
            	}
        }

        internal static  string DALSAVELGuiUploadWizardTVFolderFavoriteNode {
            get {
            		 return ResourceManager.GetString("DALSAVELGuiUploadWizardTVFolderFavoriteNode", resourceCulture);
            	}
        }

        internal static string DALSAVELGuiUploadWizardTVFolderDalsavelNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardTVFolderDalsavelNode", resourceCulture);
            }
        }

        internal static string DALSAVELGuiUserInfoBtnOk {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoBtnOk", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoBtnPasswordChange {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoBtnPasswordChange", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoChkBoxIsTrusted {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoChkBoxIsTrusted", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblAbout {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblAbout", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblAddress {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblAddress", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblBirthday {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblBirthday", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblCellPhone {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblCellPhone", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblCompany {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblCompany", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblCountry {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblCountry", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblDateCreated {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblDateCreated", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblDocumentCount {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblDocumentCount", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblEmailAdress {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblEmailAdress", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblFolderCount {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblFolderCount", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblFristName {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblFristName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblLastName {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblLastName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblMaxUploadSize {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblMaxUploadSize", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblProvince {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblProvince", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblStorage {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblStorage", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblStorageMax {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblStorageMax", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblStorageUse {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblStorageUse", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblStorageUsePercent {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblStorageUsePercent", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblTarif {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblTarif", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblTelephone {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblTelephone", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblUserName {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblUserName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoLblZipedCodeCity {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblZipedCodeCity", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUserInfoText {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardBtnLogin {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardBtnLogin", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardBtnOK {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardBtnOK", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardBtnProxy {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardBtnProxy", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardBtnRootFolderChange {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardBtnRootFolderChange", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardBtnSelectivSync {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardBtnSelectivSync", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardCheckBoxPasswordChar {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardCheckBoxPasswordChar", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardChkBoxAutoStart {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardChkBoxAutoStart", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg006Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg007Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg008Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg009Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg009Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg08Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg08Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyBtnOk {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyBtnOk", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyBtnTest {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyBtnTest", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyChkBoxGrpBoxProxyUserAuth {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyChkBoxGrpBoxProxyUserAuth", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyChkBoxProxyAuthent {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyChkBoxProxyAuthent", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyGrpBoxProxyManual {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyGrpBoxProxyManual", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyLblProxyIP {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyLblProxyIP", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyLblProxyPassword {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyLblProxyPassword", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyLblProxyPort {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyLblProxyPort", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyLblProxyServer {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyLblProxyServer", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyLblProxyUser {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyLblProxyUser", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg003", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg004 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg004", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg005 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg005", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg006 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg006", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg007 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg007", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg008 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg008", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg009 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg009", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg010 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg010", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg011 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg011", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyRBtnProdyManual {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyRBtnProdyManual", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyRBtnProxyAuto {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyRBtnProxyAuto", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyRBtnProxyNone {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyRBtnProxyNone", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyText {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardGrpBoxLogin {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardGrpBoxLogin", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardGrpBoxRootFolder {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardGrpBoxRootFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardGrpBoxSelektivSync {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardGrpBoxSelektivSync", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardLblLanguage {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardLblLanguage", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardLblPasswordReset {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardLblPasswordReset", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardLblUsername {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardLblUsername", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardRbtnRootFolderInd {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardRbtnRootFolderInd", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardRbtnRootFolderStd {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardRbtnRootFolderStd", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardRbtnSelectivSyncNo {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardRbtnSelectivSyncNo", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardRbtnSelectivSyncYes {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardRbtnSelectivSyncYes", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardText {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizarLblPassword {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizarLblPassword", resourceCulture);
            }
        }
        
        internal static string DALSAVELLoggerEMailBody {
            get {
                return ResourceManager.GetString("DALSAVELLoggerEMailBody", resourceCulture);
            }
        }
        
        internal static string DALSAVELLoginMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELLoginMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELLoginMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELLoginMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELLoginMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELLoginMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainBalloonTip001Text {
            get {
                return ResourceManager.GetString("DALSAVELMainBalloonTip001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainCancelSyncClickMsg001Text {
            get {
                return ResourceManager.GetString("DALSAVELMainCancelSyncClickMsg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainCancelSyncClickMsg002Text {
            get {
                return ResourceManager.GetString("DALSAVELMainCancelSyncClickMsg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainCloseClickMsg001 {
            get {
                return ResourceManager.GetString("DALSAVELMainCloseClickMsg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainSync1 {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainSync1", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainSync2 {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainSync2", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainSync3 {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainSync3", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainSync4 {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainSync4", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIAppConfig {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIAppConfig", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIClose {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMId3Collector {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMId3Collector", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIDocTypeManager {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIDocTypeManager", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIDocumentUpload {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIDocumentUpload", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIDropZone {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIDropZone", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIHelp {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIHelp", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIInfo {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIInfo", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIJobList {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIJobList", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMILocalFolder {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMILocalFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIRecyler {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIRecyler", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMISearch {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMISearch", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIStorageInfo {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIStorageInfo", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMISync {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMISync", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMISyncCancel {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMISyncCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMISyncManual {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMISyncManual", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMISyncStart {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMISyncStart", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMISyncStop {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMISyncStop", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMItSMIContactManager {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMItSMIContactManager", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMItSMIDocumentManager {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMItSMIDocumentManager", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTSMIUserInfo {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIUserInfo", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainConMenMainTtSMIPlugins {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTtSMIPlugins", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainDoRestartSyncMsg001Text {
            get {
                return ResourceManager.GetString("DALSAVELMainDoRestartSyncMsg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainDoWaitForSyncStopMsg001Text {
            get {
                return ResourceManager.GetString("DALSAVELMainDoWaitForSyncStopMsg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELMainMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainStopSyncClickMsg001Text {
            get {
                return ResourceManager.GetString("DALSAVELMainStopSyncClickMsg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELMainStopSyncClickMsg002Text {
            get {
                return ResourceManager.GetString("DALSAVELMainStopSyncClickMsg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELShellContextMenuMainMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELShellContextMenuMainMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELShellContextMenuMainMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELShellContextMenuMainMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELShellContextMenuMainTSMIACL {
            get {
                return ResourceManager.GetString("DALSAVELShellContextMenuMainTSMIACL", resourceCulture);
            }
        }
        
        internal static string DALSAVELShellContextMenuMainTSMIAudit {
            get {
                return ResourceManager.GetString("DALSAVELShellContextMenuMainTSMIAudit", resourceCulture);
            }
        }
        
        internal static string DALSAVELShellContextMenuMainTSMIIndex {
            get {
                return ResourceManager.GetString("DALSAVELShellContextMenuMainTSMIIndex", resourceCulture);
            }
        }
        
        internal static string DALSAVELShellContextMenuMainTSMIPublish {
            get {
                return ResourceManager.GetString("DALSAVELShellContextMenuMainTSMIPublish", resourceCulture);
            }
        }
        
        internal static string DALSAVELShellContextMenuMainTSMIRootText {
            get {
                return ResourceManager.GetString("DALSAVELShellContextMenuMainTSMIRootText", resourceCulture);
            }
        }
        
        internal static string DALSAVELShellContextMenuMainTSMIUpload {
            get {
                return ResourceManager.GetString("DALSAVELShellContextMenuMainTSMIUpload", resourceCulture);
            }
        }
        
        internal static string FDXSQLMsgDlg001Text {
            get {
                return ResourceManager.GetString("FDXSQLMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELSyncMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELSyncMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELSyncMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELSyncMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELSyncMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELSyncMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELSyncMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELSyncMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELSyncMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELSyncMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELSyncMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELSyncMsgDlg006Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELSyncMsgDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELSyncMsgDlg007Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELSyncMsgDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELSyncMsgDlg008Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELSyncMsgDlg009Text {
            get {
                return ResourceManager.GetString("DALSAVELSyncMsgDlg009Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELTcpServerServerInstanceMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELTcpServerServerInstanceMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELTcpServerServerInstanceMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELTcpServerServerInstanceMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELTcpServerServerInstanceMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELTcpServerServerInstanceMsgDlg003", resourceCulture);
            }
        }
        
        internal static string DALSAVELUpdaterMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELUpdaterMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkCommunityFolderRenameDlg {
            get {
                return ResourceManager.GetString("DALSAVELWorkCommunityFolderRenameDlg", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerCloudAktuellerJobDownload {
            get {
                return ResourceManager.GetString("DALSAVELWorkerCloudAktuellerJobDownload", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerCloudMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerCloudMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerCloudMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerCloudMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerGlobalMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerGlobalMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerGlobalMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerGlobalMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerGlobalMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerGlobalMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerGlobalMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerGlobalMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerGlobalMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerGlobalMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerGlobalMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerGlobalMsgDlg006Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerGlobalMsgDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerGlobalMsgDlg007Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerGlobalMsgDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerGlobalMsgDlg008Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerGlobalMsgDlg009Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerGlobalMsgDlg009Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerLocalAktuellerJobUpload {
            get {
                return ResourceManager.GetString("DALSAVELWorkerLocalAktuellerJobUpload", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerMainMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerMainMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerMainMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerMainMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerMainMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerMainMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerMainSyncCallBackGetOCR {
            get {
                return ResourceManager.GetString("DALSAVELWorkerMainSyncCallBackGetOCR", resourceCulture);
            }
        }
        
        internal static string TALMEVELCantFindOrCreateSyncDirectory {
            get {
                return ResourceManager.GetString("TALMEVELCantFindOrCreateSyncDirectory", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerBtnClose {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerBtnClose", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerBtnSharpShellRegister {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerBtnSharpShellRegister", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerBtnSharpShellUnregister {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerBtnSharpShellUnregister", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerBtnShellContextMenuRegister {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerBtnShellContextMenuRegister", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerChkBoxShellIconOverlay {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerChkBoxShellIconOverlay", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerFrmShellManagerMsgDlg001 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerFrmShellManagerMsgDlg001", resourceCulture);
            }
        }
    }
}
