namespace TALMEVEL.Localization.Resources.Talmevel {
    internal partial class LangStrings_de {
        
        internal static string DALSAVELGuiWizardText {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardText", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerCloudAktuellerJobDownload {
            get {
                return ResourceManager.GetString("DALSAVELWorkerCloudAktuellerJobDownload", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerLocalAktuellerJobUpload {
            get {
                return ResourceManager.GetString("DALSAVELWorkerLocalAktuellerJobUpload", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardBtnProxy {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardBtnProxy", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigProxyBtnProxyConfig {
            get {
                return ResourceManager.GetString("DALSAVELConfigProxyBtnProxyConfig", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg014Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg014Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg015Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg015Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg016Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg016Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg017Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg017Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg018Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg018Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg019Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg019Text", resourceCulture);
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
        
        internal static string DALSAVELGuiWizardFrmProxyChkBoxProxyAuthent {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyChkBoxProxyAuthent", resourceCulture);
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
        
        internal static string DALSAVELConfigAdvancedChkBoxTcpServer {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedChkBoxTcpServer", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigAdvancedGrpBoxShellContextMenuc {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedGrpBoxShellContextMenuc", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigAdvancedGrpBoxShellIconOverlay {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedGrpBoxShellIconOverlay", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigAdvancedGrpBoxSync {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedGrpBoxSync", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigAdvancedLblTcpServerPor {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedLblTcpServerPor", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerMsgDlg005 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerMsgDlg005", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerMsgDlg006 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerMsgDlg006", resourceCulture);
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
        
        internal static string TALMEVELShellManagerLblFormHeaderIsAdmin {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerLblFormHeaderIsAdmin", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerLblSharpShell {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerLblSharpShell", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerLblShellContextMenu {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerLblShellContextMenu", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerLblShellIconOverlayDirectory {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerLblShellIconOverlayDirectory", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerLblShellIconOverlayFile {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerLblShellIconOverlayFile", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerMsgDlg001 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerMsgDlg001", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerMsgDlg002 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerMsgDlg002", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerMsgDlg003 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerMsgDlg003", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerMsgDlg004 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerMsgDlg004", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerShellcontextMenuUnregister {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerShellcontextMenuUnregister", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerShellIconOverlayRegister {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerShellIconOverlayRegister", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerShellIconOverlayUnregister {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerShellIconOverlayUnregister", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerTxtSharpShellTextDefault {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerTxtSharpShellTextDefault", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerTxtShellContextMenuTextDefault {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerTxtShellContextMenuTextDefault", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellMangerText {
            get {
                return ResourceManager.GetString("TALMEVELShellMangerText", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellMangerTxtShellIconOverlayMenuTextDefaultDirectory {
            get {
                return ResourceManager.GetString("TALMEVELShellMangerTxtShellIconOverlayMenuTextDefaultDirectory", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellMangerTxtShellIconOverlayMenuTextDefaultFile {
            get {
                return ResourceManager.GetString("TALMEVELShellMangerTxtShellIconOverlayMenuTextDefaultFile", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiMsgDlgMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiMsgDlgMsgDlg001", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerMsgDlg007 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerMsgDlg007", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerSharpShellServerApiMsgDlg001 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerSharpShellServerApiMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigAdvancedChkBoxDownloadOnly {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedChkBoxDownloadOnly", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigLblLastSyncRun {
            get {
                return ResourceManager.GetString("DALSAVELConfigLblLastSyncRun", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg020Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg020Text", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerMsgDlg008 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerMsgDlg008", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg008 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg008", resourceCulture);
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
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg009 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg009", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocRepairBtnOK {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocRepairBtnOK", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiMsgDlg080Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg080Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiMsgDlg081Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg081Text", resourceCulture);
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
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg010 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg010", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyChkBoxGrpBoxProxyUserAuth {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyChkBoxGrpBoxProxyUserAuth", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyGrpBoxProxyManual {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyGrpBoxProxyManual", resourceCulture);
            }
        }
        
        internal static string DALSAVELLoginMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELLoginMsgDlg003Text", resourceCulture);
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
        
        internal static string DALSAVELSyncMsgDlg009Text {
            get {
                return ResourceManager.GetString("DALSAVELSyncMsgDlg009Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiMsgDlg082Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg082Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiMsgDlg083Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg083Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiAuthMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiAuthMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiAuthMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiAuthMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiAuthMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiAuthMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiAuthMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiAuthMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiAuthMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiAuthMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiAuthMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiAuthMsgDlg006Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiAuthMsgDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiAuthMsgDlg007Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiAuthMsgDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiAuthMsgDlg008Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELLoginMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELLoginMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELFrmSplashInfoText001 {
            get {
                return ResourceManager.GetString("DALSAVELFrmSplashInfoText001", resourceCulture);
            }
        }
        
        internal static string DALSAVELFrmSplashInfoText002 {
            get {
                return ResourceManager.GetString("DALSAVELFrmSplashInfoText002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchRootReplace {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchRootReplace", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardCreateFolderReplaceRootReplaceRoot {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardCreateFolderReplaceRootReplaceRoot", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLogger {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLogger", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerBtnLoggerSendLog {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerBtnLoggerSendLog", resourceCulture);
            }
        }

        internal static string DALSAVELConfigTabPageLoggerBtnLoggerViewLog {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerBtnLoggerViewLog", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerCmbLoggerLevelDebug {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbLoggerLevelDebug", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerCmbLoggerLevelError {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbLoggerLevelError", resourceCulture);
            }
        }

        internal static string DALSAVELConfigTabPageLoggerCmbLoggerLevelInfo {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbLoggerLevelInfo", resourceCulture);
            }
        }
      
        internal static string DALSAVELConfigTabPageLoggerCmbLoggerLevelFatal {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbLoggerLevelFatal", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerCmbLoggerLevelWarn {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbLoggerLevelWarn", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerCmbRollinModeComposite {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbRollinModeComposite", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerCmbRollinModeDate {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbRollinModeDate", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerCmbRollinModeOnce {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbRollinModeOnce", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerCmbRollinModeSize {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbRollinModeSize", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerLblLoggerAppenToFile {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerLblLoggerAppenToFile", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerLblLoggerLogFileFolder {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerLblLoggerLogFileFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerLblLoggerLogLevel {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerLblLoggerLogLevel", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerLblLoggerMaxFileCount {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerLblLoggerMaxFileCount", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerLblLoggerMaxFileSize {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerLblLoggerMaxFileSize", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerLblLoggerRollingMode {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerLblLoggerRollingMode", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerLblLoggerStaticLogFileName {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerLblLoggerStaticLogFileName", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageLoggerFBDialogDescription {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerFBDialogDescription", resourceCulture);
            }
        }
        
        internal static string DALSAVELLoggerEMailBody {
            get {
                return ResourceManager.GetString("DALSAVELLoggerEMailBody", resourceCulture);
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
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAttributeCurrency {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeCurrency", resourceCulture);
            }
        }
        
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
        
        internal static string DALSAVELGuiUserInfoLblMaxUploadSize {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblMaxUploadSize", resourceCulture);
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
        
        internal static string DALSAVELConfigTabPageLoggerLblLoggerMaxFileSizeUnit {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerLblLoggerMaxFileSizeUnit", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg016Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg016Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardFrmProxyMsgDlg011 {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardFrmProxyMsgDlg011", resourceCulture);
            }
        }
        
        internal static string DALSAVELErrorHandlingMessage1 {
            get {
                return ResourceManager.GetString("DALSAVELErrorHandlingMessage1", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchLblFoundDocsCount {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchLblFoundDocsCount", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardMsgDlg017Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardMsgDlg017Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiWizardDlg08Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiWizardDlg08Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclMsgDlg004 {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclMsgDlg004", resourceCulture);
            }
        }
        
        internal static string FOXDOXXMLConfigTxtCorruptConfigReplaced {
            get {
                return ResourceManager.GetString("FOXDOXXMLConfigTxtCorruptConfigReplaced", resourceCulture);
            }
        }
        
        internal static string TALMEVELCantFindOrCreateSyncDirectory {
            get {
                return ResourceManager.GetString("TALMEVELCantFindOrCreateSyncDirectory", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg003", resourceCulture);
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
    }
}
