namespace TALMEVEL.Localization.Resources.Talmevel {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class LangStrings_de {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LangStrings_de() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TALMEVEL.Localization.Resources.Talmevel.LangStrings_de", typeof(LangStrings_de).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string DALSAVELCapiStorageInUse {
            get {
                return ResourceManager.GetString("DALSAVELCapiStorageInUse", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigAccountBtnChangeRootFolder {
            get {
                return ResourceManager.GetString("DALSAVELConfigAccountBtnChangeRootFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigAccountBtnKontoDisconnect {
            get {
                return ResourceManager.GetString("DALSAVELConfigAccountBtnKontoDisconnect", resourceCulture);
            }
        }
        internal static string DALSAVELConfigAccountBtnSelectSyncFolder {
            get {
                return ResourceManager.GetString("DALSAVELConfigAccountBtnSelectSyncFolder", resourceCulture);
            }
        }
        internal static string DALSAVELConfigAccountGrpBoxSelectivSync {
            get {
                return ResourceManager.GetString("DALSAVELConfigAccountGrpBoxSelectivSync", resourceCulture);
            }
        }
        internal static string DALSAVELConfigAccountGrpBoxSyncFolder {
            get {
                return ResourceManager.GetString("DALSAVELConfigAccountGrpBoxSyncFolder", resourceCulture);
            }
        }
        internal static string DALSAVELConfigAccountGrpBoxUserAccount {
            get {
                return ResourceManager.GetString("DALSAVELConfigAccountGrpBoxUserAccount", resourceCulture);
            }
        }
        internal static string DALSAVELConfigAccountLblTALMEVELUser {
            get {
                return ResourceManager.GetString("DALSAVELConfigAccountLblTALMEVELUser", resourceCulture);
            }
        }
        internal static string DALSAVELConfigAccountLblSelectSyncFolder {
            get {
                return ResourceManager.GetString("DALSAVELConfigAccountLblSelectSyncFolder", resourceCulture);
            }
        }
        internal static string DALSAVELConfigAdvancedBtnSetSyncInitial {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedBtnSetSyncInitial", resourceCulture);
            }
        }
        internal static string DALSAVELConfigAdvancedBtnShellIconOverlay {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedBtnShellIconOverlay", resourceCulture);
            }
        }
        internal static string DALSAVELConfigAdvancedLblSyncIntervall {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedLblSyncIntervall", resourceCulture);
            }
        }
        internal static string DALSAVELConfigBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELConfigBtnCancel", resourceCulture);
            }
        }
        internal static string DALSAVELConfigBtnDo {
            get {
                return ResourceManager.GetString("DALSAVELConfigBtnDo", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigBtnLangChange {
            get {
                return ResourceManager.GetString("DALSAVELConfigBtnLangChange", resourceCulture);
            }
        }
        internal static string DALSAVELConfigBtnOk {
            get {
                return ResourceManager.GetString("DALSAVELConfigBtnOk", resourceCulture);
            }
        }
        internal static string DALSAVELConfigChkBoxAutostart {
            get {
                return ResourceManager.GetString("DALSAVELConfigChkBoxAutostart", resourceCulture);
            }
        }
        internal static string DALSAVELConfigChkBoxShowSplashOnStart {
            get {
                return ResourceManager.GetString("DALSAVELConfigChkBoxShowSplashOnStart", resourceCulture);
            }
        }
        internal static string DALSAVELConfigChkBoxShowSystemTrayNotificaton {
            get {
                return ResourceManager.GetString("DALSAVELConfigChkBoxShowSystemTrayNotificaton", resourceCulture);
            }
        }
        internal static string DALSAVELConfigGrpBoxLanguage {
            get {
                return ResourceManager.GetString("DALSAVELConfigGrpBoxLanguage", resourceCulture);
            }
        }
        internal static string DALSAVELConfigGrpBoxSystem {
            get {
                return ResourceManager.GetString("DALSAVELConfigGrpBoxSystem", resourceCulture);
            }
        }
        internal static string DALSAVELConfigProxyGrpBoxProxy {
            get {
                return ResourceManager.GetString("DALSAVELConfigProxyGrpBoxProxy", resourceCulture);
            }
        }
        internal static string DALSAVELConfigTabPageAccount {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageAccount", resourceCulture);
            }
        }
        internal static string DALSAVELConfigTabPageAdvanced {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageAdvanced", resourceCulture);
            }
        }
        internal static string DALSAVELConfigTabPageGeneral {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageGeneral", resourceCulture);
            }
        }
        internal static string DALSAVELConfigTabPageUpload {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageUpload", resourceCulture);
            }
        }
        internal static string DALSAVELConfigUploadChkBoxAllwaysOnTop {
            get {
                return ResourceManager.GetString("DALSAVELConfigUploadChkBoxAllwaysOnTop", resourceCulture);
            }
        }
        internal static string DALSAVELConfigUploadChkBoxAutoSavePosition {
            get {
                return ResourceManager.GetString("DALSAVELConfigUploadChkBoxAutoSavePosition", resourceCulture);
            }
        }
        internal static string DALSAVELConfigUploadChkBoxDropZoneAutostart {
            get {
                return ResourceManager.GetString("DALSAVELConfigUploadChkBoxDropZoneAutostart", resourceCulture);
            }
        }
        internal static string DALSAVELConfigUploadChkBoxShowInTaskBar {
            get {
                return ResourceManager.GetString("DALSAVELConfigUploadChkBoxShowInTaskBar", resourceCulture);
            }
        }
        internal static string DALSAVELConfigUploadGrpBoxDropZone {
            get {
                return ResourceManager.GetString("DALSAVELConfigUploadGrpBoxDropZone", resourceCulture);
            }
        }
        internal static string DALSAVELConfigUploadLblTransparency {
            get {
                return ResourceManager.GetString("DALSAVELConfigUploadLblTransparency", resourceCulture);
            }
        }
        internal static string DALSAVELDropZoneBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELDropZoneBtnClose", resourceCulture);
            }
        }
        internal static string DALSAVELDropZoneTsmiClose {
            get {
                return ResourceManager.GetString("DALSAVELDropZoneTsmiClose", resourceCulture);
            }
        }
        internal static string DALSAVELDropZoneTsmiSavePosition {
            get {
                return ResourceManager.GetString("DALSAVELDropZoneTsmiSavePosition", resourceCulture);
            }
        }
        internal static string DALSAVELDropZoneTsmiSetting {
            get {
                return ResourceManager.GetString("DALSAVELDropZoneTsmiSetting", resourceCulture);
            }
        }
        internal static string DALSAVELGuiChangPasswdBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiChangPasswdBtnCancel", resourceCulture);
            }
        }
        internal static string DALSAVELGuiChangPasswdBtnOk {
            get {
                return ResourceManager.GetString("DALSAVELGuiChangPasswdBtnOk", resourceCulture);
            }
        }
        internal static string DALSAVELGuiChangPasswdLblNewPassword {
            get {
                return ResourceManager.GetString("DALSAVELGuiChangPasswdLblNewPassword", resourceCulture);
            }
        }
        internal static string DALSAVELGuiChangPasswdLblNewPasswordConfirm {
            get {
                return ResourceManager.GetString("DALSAVELGuiChangPasswdLblNewPasswordConfirm", resourceCulture);
            }
        }
        internal static string DALSAVELGuiChangPasswdLblOldPassword {
            get {
                return ResourceManager.GetString("DALSAVELGuiChangPasswdLblOldPassword", resourceCulture);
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
        
        internal static string DALSAVELMainConMenMainTSMIRecyler {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIRecyler", resourceCulture);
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
        
        internal static string DALSAVELMainConMenMainTSMIUserInfo {
            get {
                return ResourceManager.GetString("DALSAVELMainConMenMainTSMIUserInfo", resourceCulture);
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
        
        internal static string DALSAVELGuiDocRepairBtnBothUse {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocRepairBtnBothUse", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocRepairBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocRepairBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadProgressBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadProgressBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocRepairBtnFxUse {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocRepairBtnFxUse", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocRepairBtnLocalUse {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocRepairBtnLocalUse", resourceCulture);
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
        
        internal static string DALSAVELGuiJobListsTabDoc {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsTabDoc", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiJobListsTabFol {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsTabFol", resourceCulture);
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
        
        
        internal static string DALSAVELGuiRecyclerBtnDeleteAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerBtnDeleteAll", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiRecyclerBtnRefresh {
            get {
                return ResourceManager.GetString("DALSAVELGuiRecyclerBtnRefresh", resourceCulture);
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
        
        internal static string DALSAVELGuiUploadWizardBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardBtnUpload {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardBtnUpload", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardChkBoxMakeOnZipFile {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardChkBoxMakeOnZipFile", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardChkBoxSourceFileDelete {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardChkBoxSourceFileDelete", resourceCulture);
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
        
        internal static string DALSAVELGuiUploadWizardLblClearDocAttribList {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblClearDocAttribList", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiUploadWizardLblDescription {
            get {
                return ResourceManager.GetString("DALSAVELGuiUploadWizardLblDescription", resourceCulture);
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
        
        internal static string DALSAVELGuiUserInfoLblProvince {
            get {
                return ResourceManager.GetString("DALSAVELGuiUserInfoLblProvince", resourceCulture);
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
    }
}
