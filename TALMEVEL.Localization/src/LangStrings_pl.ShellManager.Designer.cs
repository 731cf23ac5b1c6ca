namespace TALMEVEL.Localization.Resources.Talmevel {
    internal partial class LangStrings_pl {
        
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
        
        internal static string TALMEVELShellManagerMsgDlg007 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerMsgDlg007", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerMsgDlg008 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerMsgDlg008", resourceCulture);
            }
        }
        
        internal static string TALMEVELShellManagerSharpShellServerApiMsgDlg001 {
            get {
                return ResourceManager.GetString("TALMEVELShellManagerSharpShellServerApiMsgDlg001", resourceCulture);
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
        
        internal static string TALMEVELWorkerGlobalDeleteFolderReadonly {
            get {
                return ResourceManager.GetString("TALMEVELWorkerGlobalDeleteFolderReadonly", resourceCulture);
            }
        }
        
        internal static string TALMEVELWorkerLocalCommunityReadOnly {
            get {
                return ResourceManager.GetString("TALMEVELWorkerLocalCommunityReadOnly", resourceCulture);
            }
        }
        
        internal static string TALMEVELWorkerLocalCommunityReadOnlyFileMove {
            get {
                return ResourceManager.GetString("TALMEVELWorkerLocalCommunityReadOnlyFileMove", resourceCulture);
            }
        }
        
        internal static string TALMEVELWorkerLocalCommunityReadOnlyFileUpload {
            get {
                return ResourceManager.GetString("TALMEVELWorkerLocalCommunityReadOnlyFileUpload", resourceCulture);
            }
        }
        
        internal static string TALMEVELWorkerLocalCommunityReadOnlyFileUpload2 {
            get {
                return ResourceManager.GetString("TALMEVELWorkerLocalCommunityReadOnlyFileUpload2", resourceCulture);
            }
        }
        
        internal static string FOXDOXXMLConfigTxtCorruptConfigReplaced {
            get {
                return ResourceManager.GetString("FOXDOXXMLConfigTxtCorruptConfigReplaced", resourceCulture);
            }
        }
    }
}
