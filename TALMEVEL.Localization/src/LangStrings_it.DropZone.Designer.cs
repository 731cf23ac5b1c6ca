namespace TALMEVEL.Localization.Resources.Talmevel {
    internal partial class LangStrings_it {
        
        internal static string DALSAVELDropZoneTsmiSetting {
            get {
                return ResourceManager.GetString("DALSAVELDropZoneTsmiSetting", resourceCulture);
            }
        }
        
        internal static string DALSAVELErrorHandlingMessage1 {
            get {
                return ResourceManager.GetString("DALSAVELErrorHandlingMessage1", resourceCulture);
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
        
        internal static string DALSAVELGuiACLFrmAclBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclBtnContact {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclBtnContact", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclBtnGroupsAdd {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclBtnGroupsAdd", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclBtnRemoveAllShare {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclBtnRemoveAllShare", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclBtnSave {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclBtnSave", resourceCulture);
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
        
        internal static string DALSAVELGuiACLFrmAclGrpBoxAclLevel {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclGrpBoxAclLevel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclLblClearUserAclList {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclLblClearUserAclList", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclLblContacts {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclLblContacts", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclLblDocAcl {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclLblDocAcl", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclLblGroups {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclLblGroups", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclLblMessage {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclLblMessage", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclLblMessageLblMessage {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclLblMessageLblMessage", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclMsgDlg003", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclMsgDlg004 {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclMsgDlg004", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclRbtnFolder {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclRbtnFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclRbtnFolderDocs {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclRbtnFolderDocs", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclRBtnFolderDocsSubFolder {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclRBtnFolderDocsSubFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmAclText {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmAclText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmPublishDocBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmPublishDocBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmPublishDocBtnCopyToClipBoard {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmPublishDocBtnCopyToClipBoard", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmPublishDocBtnSendByMail {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmPublishDocBtnSendByMail", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmPublishDocChkBoxPublishDoc {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmPublishDocChkBoxPublishDoc", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmPublishDocLblAttentionBody {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmPublishDocLblAttentionBody", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmPublishDocLblAttentionHeader {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmPublishDocLblAttentionHeader", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiACLFrmPublishDocText {
            get {
                return ResourceManager.GetString("DALSAVELGuiACLFrmPublishDocText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg003Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg004Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg005Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg006Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg007Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg008Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg009Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg009Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg010Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg010Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg011Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg011Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg012Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg012Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAppConfigMsgDlg013Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg013Text", resourceCulture);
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
        
        internal static string DALSAVELGuiAppConfigMsgDlg020Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiAppConfigMsgDlg020Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributeFrmChangeDocTypeBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributeFrmChangeDocTypeBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributeFrmChangeDocTypeBtnDocTypeManager {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributeFrmChangeDocTypeBtnDocTypeManager", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributeFrmChangeDocTypeBtnSave {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributeFrmChangeDocTypeBtnSave", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributeFrmChangeDocTypeLblDocTypeNew {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributeFrmChangeDocTypeLblDocTypeNew", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributeFrmChangeDocTypeLblDocTypeOld {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributeFrmChangeDocTypeLblDocTypeOld", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributeFrmChangeDocTypeMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributeFrmChangeDocTypeMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributeFrmChangeDocTypeText {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributeFrmChangeDocTypeText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesbBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesbBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesBtnChangeDocTpye {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesBtnChangeDocTpye", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesBtnSave {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesBtnSave", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesColDataType {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesColDataType", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesColId {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesColId", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesColLength {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesColLength", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesColName {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesColName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesColValue {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesColValue", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesLblClearDocAttribList {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesLblClearDocAttribList", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesLblDisplayName {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesLblDisplayName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesLblDocDescription {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesLblDocDescription", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesLblDocTypeAttributes {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesLblDocTypeAttributes", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesLblDocTypes {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesLblDocTypes", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesMsgDlg003", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAttributesFrmAttributesText {
            get {
                return ResourceManager.GetString("DALSAVELGuiAttributesFrmAttributesText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAuditComplianceFrmAuditComplianceBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiAuditComplianceFrmAuditComplianceBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAuditComplianceFrmAuditComplianceBtnSave {
            get {
                return ResourceManager.GetString("DALSAVELGuiAuditComplianceFrmAuditComplianceBtnSave", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAuditComplianceFrmAuditComplianceChkBoxAuditCompliance {
            get {
                return ResourceManager.GetString("DALSAVELGuiAuditComplianceFrmAuditComplianceChkBoxAuditCompliance", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAuditComplianceFrmAuditComplianceLblAttention {
            get {
                return ResourceManager.GetString("DALSAVELGuiAuditComplianceFrmAuditComplianceLblAttention", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAuditComplianceFrmAuditComplianceMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiAuditComplianceFrmAuditComplianceMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAuditComplianceFrmAuditComplianceMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiAuditComplianceFrmAuditComplianceMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAuditComplianceFrmAuditComplianceMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELGuiAuditComplianceFrmAuditComplianceMsgDlg003", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAuditComplianceFrmAuditComplianceMsgDlg02 {
            get {
                return ResourceManager.GetString("DALSAVELGuiAuditComplianceFrmAuditComplianceMsgDlg02", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiAuditComplianceFrmAuditComplianceText {
            get {
                return ResourceManager.GetString("DALSAVELGuiAuditComplianceFrmAuditComplianceText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiChangePasswordMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiChangePasswordMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiChangePasswordMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiChangePasswordMsgDlg002Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiChangePasswordMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiChangePasswordMsgDlg003Text", resourceCulture);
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
        
        internal static string DALSAVELGuiChangPasswdText {
            get {
                return ResourceManager.GetString("DALSAVELGuiChangPasswdText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestBtnAccept {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestBtnAccept", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestBtnReject {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestBtnReject", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestBtnShowMessage {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestBtnShowMessage", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestColCreated {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestColCreated", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestColFirstName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestColFirstName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestColId {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestColId", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestColLastName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestColLastName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestColMessage {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestColMessage", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestColUsername {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestColUsername", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmConactRequestText {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmConactRequestText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddBtnAddContact {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddBtnAddContact", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddBtnInviteContact {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddBtnInviteContact", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddBtnSearch {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddBtnSearch", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactAbout {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactAbout", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactAddress {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactAddress", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactBirthday {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactBirthday", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactCellPhone {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactCellPhone", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactCity {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactCity", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactCompanyName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactCompanyName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactCountry {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactCountry", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactDateCreated {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactDateCreated", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactDocuments {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactDocuments", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactEmailAddress {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactEmailAddress", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactFirstName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactFirstName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactFolders {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactFolders", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactGroupCount {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactGroupCount", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactIsTrusted {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactIsTrusted", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactLastName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactLastName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactProvince {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactProvince", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactRootFolderId {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactRootFolderId", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactSharesDocsWithMe {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactSharesDocsWithMe", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactSharingDocsWithContact {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactSharingDocsWithContact", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactSID {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactSID", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactTelephone {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactTelephone", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactUserName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactUserName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddColContactZipCode {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddColContactZipCode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddLblSearch {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddLblSearch", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactAddText {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactAddText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnAddContact {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnAddContact", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnAddGroup {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnAddGroup", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnAddMember {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnAddMember", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnContactSearch {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnContactSearch", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnDocumentsShares {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnDocumentsShares", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnRemoveContact {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnRemoveContact", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnRemoveGroup {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnRemoveGroup", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnRemoveMember {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnRemoveMember", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnRenameGroup {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnRenameGroup", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnShowContactRequestPending {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnShowContactRequestPending", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerBtnShowContactRequests {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerBtnShowContactRequests", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactAbout {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactAbout", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactAddress {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactAddress", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactBirthday {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactBirthday", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactCellPhone {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactCellPhone", resourceCulture);
            }
        }
    }
}
