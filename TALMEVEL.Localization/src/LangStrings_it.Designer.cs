namespace TALMEVEL.Localization.Resources.Talmevel {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class LangStrings_it {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LangStrings_it() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TALMEVEL.Localization.Resources.Talmevel.LangStrings.it", typeof(LangStrings_it).Assembly);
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

        internal static string DALSAVELCapi2UploadRightsMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELCapi2UploadRightsMsgDlg001Text", resourceCulture);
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

        internal static string DALSAVELCapiMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg001Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg002Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg003Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg004Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg005Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg006Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg007Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg008Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg009Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg009Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg010Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg010Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg011Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg011Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg012Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg012Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg013Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg013Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg014Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg014Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg015Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg015Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg016Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg016Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg017Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg017Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg018Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg018Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg019Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg019Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg020Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg020Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg021Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg021Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg022Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg022Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg023Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg023Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg024Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg024Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg025Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg025Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg026Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg026Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg027Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg027Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg028Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg028Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg029Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg029Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg030Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg030Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg031Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg031Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg032Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg032Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg033Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg033Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg034Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg034Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg035Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg035Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg036Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg036Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg037Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg037Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg038Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg038Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg039Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg039Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg040Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg040Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg041Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg041Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg042Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg042Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg043Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg043Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg044Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg044Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg045Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg045Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg046Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg046Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg047Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg047Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg048Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg048Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg049Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg049Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg050Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg050Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg051Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg051Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg052Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg052Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg053Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg053Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg054Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg054Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg055Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg055Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg056Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg056Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg057Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg057Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg058Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg058Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg059Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg059Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg060Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg060Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg061Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg061Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg062Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg062Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg063Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg063Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg064Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg064Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg065Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg065Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg066Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg066Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg067Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg067Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg068Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg068Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg069Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg069Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg070Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg070Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg071Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg071Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg072Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg072Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg073Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg073Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg074Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg074Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg075Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg075Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg076Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg076Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg077Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg077Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg078Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg078Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg079Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg079Text", resourceCulture);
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

        internal static string DALSAVELCapiMsgDlg084Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg084Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg085Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg085Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiMsgDlg086Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg086Text", resourceCulture);
            }
        }

        internal static string DALSAVELCapiStorageInUse {
            get {
                return ResourceManager.GetString("DALSAVELCapiStorageInUse", resourceCulture);
            }
        }

        internal static string DALSAVELCapiWorkerGlobalRenameFolderFolderExists {
            get {
                return ResourceManager.GetString("DALSAVELCapiWorkerGlobalRenameFolderFolderExists", resourceCulture);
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

        internal static string DALSAVELConfigAdvancedChkBoxDownloadOnly {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedChkBoxDownloadOnly", resourceCulture);
            }
        }

        internal static string DALSAVELConfigAdvancedChkBoxForceLocalCheck {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedChkBoxForceLocalCheck", resourceCulture);
            }
        }

        internal static string DALSAVELConfigAdvancedChkBoxOnlyManualSync {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedChkBoxOnlyManualSync", resourceCulture);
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

        internal static string DALSAVELConfigAdvancedLblSyncIntervall {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedLblSyncIntervall", resourceCulture);
            }
        }

        internal static string DALSAVELConfigAdvancedLblTcpServerPor {
            get {
                return ResourceManager.GetString("DALSAVELConfigAdvancedLblTcpServerPor", resourceCulture);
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

        internal static string DALSAVELConfigChkTurnMsgOff {
            get {
                return ResourceManager.GetString("DALSAVELConfigChkTurnMsgOff", resourceCulture);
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

        internal static string DALSAVELConfigLblLastSyncRun {
            get {
                return ResourceManager.GetString("DALSAVELConfigLblLastSyncRun", resourceCulture);
            }
        }

        internal static string DALSAVELConfigProxyBtnProxyConfig {
            get {
                return ResourceManager.GetString("DALSAVELConfigProxyBtnProxyConfig", resourceCulture);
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

        internal static string DALSAVELConfigTabPageLoggerCmbLoggerLevelFatal {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbLoggerLevelFatal", resourceCulture);
            }
        }

        internal static string DALSAVELConfigTabPageLoggerCmbLoggerLevelInfo {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerCmbLoggerLevelInfo", resourceCulture);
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

        internal static string DALSAVELConfigTabPageLoggerFBDialogDescription {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerFBDialogDescription", resourceCulture);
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

        internal static string DALSAVELConfigTabPageLoggerLblLoggerMaxFileSizeUnit {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageLoggerLblLoggerMaxFileSizeUnit", resourceCulture);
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

        internal static string DALSAVELConfigTabPageTurnMsgOff {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageTurnMsgOff", resourceCulture);
            }
        }

        internal static string DALSAVELConfigTabPageTurnMsgOffGrpBoxHint {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageTurnMsgOffGrpBoxHint", resourceCulture);
            }
        }

        internal static string DALSAVELConfigTabPageUpload {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageUpload", resourceCulture);
            }
        }

        internal static string DALSAVELConfigText {
            get {
                return ResourceManager.GetString("DALSAVELConfigText", resourceCulture);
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

        internal static string DALSAVELDialogDeleteXItemsInCloud {
            get {
                return ResourceManager.GetString("DALSAVELDialogDeleteXItemsInCloud", resourceCulture);
            }
        }

        internal static string DALSAVELDialogDeleteXItemsLocal {
            get {
                return ResourceManager.GetString("DALSAVELDialogDeleteXItemsLocal", resourceCulture);
            }
        }

        internal static string DALSAVELDialogDocumentsPermanentlyDeleted {
            get {
                return ResourceManager.GetString("DALSAVELDialogDocumentsPermanentlyDeleted", resourceCulture);
            }
        }

        internal static string DALSAVELDialogNoLocalFiles {
            get {
                return ResourceManager.GetString("DALSAVELDialogNoLocalFiles", resourceCulture);
            }
        }

        internal static string DALSAVELDialogReinstallOrWriteEmail {
            get {
                return ResourceManager.GetString("DALSAVELDialogReinstallOrWriteEmail", resourceCulture);
            }
        }

        internal static string DALSAVELDropZoneBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELDropZoneBtnClose", resourceCulture);
            }
        }

        internal static string DALSAVELDropZoneDocSearch {
            get {
                return ResourceManager.GetString("DALSAVELDropZoneDocSearch", resourceCulture);
            }
        }

        internal static string DALSAVELDropZoneText {
            get {
                return ResourceManager.GetString("DALSAVELDropZoneText", resourceCulture);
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
    }
}
