#pragma warning restore 1591

namespace TALMEVEL.Localization.Resources.Talmevel {
    
    
    internal partial class LangStrings_de {
        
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
        
        internal static string DALSAVELConfigChkTurnMsgOff {
            get {
                return ResourceManager.GetString("DALSAVELConfigChkTurnMsgOff", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageTurnMsgOff {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageTurnMsgOff", resourceCulture);
            }
        }
        
        internal static string FDXGUIMsgDlgChkBoxStopShowMsg {
            get {
                return ResourceManager.GetString("FDXGUIMsgDlgChkBoxStopShowMsg", resourceCulture);
            }
        }
        
        internal static string DALSAVELConfigTabPageTurnMsgOffGrpBoxHint {
            get {
                return ResourceManager.GetString("DALSAVELConfigTabPageTurnMsgOffGrpBoxHint", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiMsgDlg084Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg084Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkCommunityFolderRenameDlg {
            get {
                return ResourceManager.GetString("DALSAVELWorkCommunityFolderRenameDlg", resourceCulture);
            }
        }
        
        internal static string TALMEVELWorkerLocalCommunityReadOnly {
            get {
                return ResourceManager.GetString("TALMEVELWorkerLocalCommunityReadOnly", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiMsgDlg085Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg085Text", resourceCulture);
            }
        }
        
        internal static string TALMEVELWorkerGlobalDeleteFolderReadonly {
            get {
                return ResourceManager.GetString("TALMEVELWorkerGlobalDeleteFolderReadonly", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiMsgDlg086Text {
            get {
                return ResourceManager.GetString("DALSAVELCapiMsgDlg086Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapiWorkerGlobalRenameFolderFolderExists {
            get {
                return ResourceManager.GetString("DALSAVELCapiWorkerGlobalRenameFolderFolderExists", resourceCulture);
            }
        }
        
        internal static string TALMEVELWorkerLocalCommunityReadOnlyFileUpload {
            get {
                return ResourceManager.GetString("TALMEVELWorkerLocalCommunityReadOnlyFileUpload", resourceCulture);
            }
        }
        
        internal static string TALMEVELWorkerLocalCommunityReadOnlyFileMove {
            get {
                return ResourceManager.GetString("TALMEVELWorkerLocalCommunityReadOnlyFileMove", resourceCulture);
            }
        }
        
        internal static string DALSAVELCapi2UploadRightsMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELCapi2UploadRightsMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELWorkerCloudMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELWorkerCloudMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string TALMEVELWorkerLocalCommunityReadOnlyFileUpload2 {
            get {
                return ResourceManager.GetString("TALMEVELWorkerLocalCommunityReadOnlyFileUpload2", resourceCulture);
            }
        }
        
        internal static string DALSAVELDialogDeleteXItemsLocal {
            get {
                return ResourceManager.GetString("DALSAVELDialogDeleteXItemsLocal", resourceCulture);
            }
        }
        
        internal static string DALSAVELDialogDeleteXItemsInCloud {
            get {
                return ResourceManager.GetString("DALSAVELDialogDeleteXItemsInCloud", resourceCulture);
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
        
        internal static string DALSAVELGuiACLFrmAclColIdentifier {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclColIdentifier", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclColRead {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclColRead", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclColUsername {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclColUsername", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclColWrite {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclColWrite", resourceCulture);
            }
        }
    }
}
