namespace TALMEVEL.Localization.Resources.Talmevel {
    internal partial class LangStrings_pl {
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactCity {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactCity", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactCompanyName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactCompanyName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactCountry {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactCountry", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactDateCreated {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactDateCreated", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactDocuments {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactDocuments", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactEmailAddress {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactEmailAddress", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactFirstName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactFirstName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactFolders {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactFolders", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactGroupCount {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactGroupCount", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactIsTrusted {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactIsTrusted", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactLastName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactLastName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactProvince {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactProvince", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactRootFolderId {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactRootFolderId", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactSharesDocsWithMe {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactSharesDocsWithMe", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactSharingDocsWithContact {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactSharingDocsWithContact", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactSID {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactSID", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactTelephone {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactTelephone", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactUserName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactUserName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColContactZipCode {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColContactZipCode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupAbout {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupAbout", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupAddress {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupAddress", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupBirthday {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupBirthday", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupCellPhone {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupCellPhone", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupCity {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupCity", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupCompanyName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupCompanyName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupCountry {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupCountry", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupDateCreated {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupDateCreated", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupDocuments {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupDocuments", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupEmailAddress {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupEmailAddress", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupFirstName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupFirstName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupGroupCount {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupGroupCount", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupIsTrusted {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupIsTrusted", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupLastName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupLastName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupProvince {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupProvince", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupRootFolderId {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupRootFolderId", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupSharesDocsWithContact {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupSharesDocsWithContact", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupSharesDocsWithMe {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupSharesDocsWithMe", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupSID {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupSID", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupTelephone {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupTelephone", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupUserName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupUserName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerColGroupZipCode {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerColGroupZipCode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerLblContactSearch {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerLblContactSearch", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerLblGroupSelection {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerLblGroupSelection", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg003", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerMsgDlg004 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg004", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerMsgDlg005 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg005", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerMsgDlg006 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg006", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerMsgDlg007 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg007", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerMsgDlg008 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg008", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerText {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerTpContacts {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerTpContacts", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactManagerTpGroups {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactManagerTpGroups", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendBtnRemoveRequest {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendBtnRemoveRequest", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendBtnSendRequest {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendBtnSendRequest", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendLblContacts {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendLblContacts", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendLblMessage {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendLblMessage", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg003", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg004 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg004", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg005 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg005", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg006 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendMsgDlg006", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmContactRequestSendText {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmContactRequestSendText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddBtnLblGroupName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddBtnLblGroupName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddBtnOk {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddBtnOk", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberBtnAddMember {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberBtnAddMember", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberBtnContactSearch {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberBtnContactSearch", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactAbout {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactAbout", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactAddress {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactAddress", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactBirthday {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactBirthday", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactCellPhone {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactCellPhone", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactCity {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactCity", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactCompanyName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactCompanyName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactCountry {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactCountry", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactDateCreated {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactDateCreated", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactDocuments {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactDocuments", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactEmailAddress {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactEmailAddress", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactFirstName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactFirstName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactFolders {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactFolders", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactGroupCount {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactGroupCount", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactIsTrusted {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactIsTrusted", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactLastName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactLastName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactProvince {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactProvince", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactRootFolderId {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactRootFolderId", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactSharesDocsWithContact {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactSharesDocsWithContact", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactSharesDocsWithMe {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactSharesDocsWithMe", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactSID {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactSID", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactTelephone {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactTelephone", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactUserName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactUserName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberColContactZipCode {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberColContactZipCode", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberLblContactSearch {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberLblContactSearch", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddMemberText {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddMemberText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmGroupAddText {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmGroupAddText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmUserInviteBtnCancel {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmUserInviteBtnCancel", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmUserInviteBtnSendRequest {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmUserInviteBtnSendRequest", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmUserInviteLblEMail {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmUserInviteLblEMail", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmUserInviteLblMessage {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmUserInviteLblMessage", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmUserInviteLblName {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmUserInviteLblName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmUserInviteMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmUserInviteMsgDlg001", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmUserInviteMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmUserInviteMsgDlg002", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmUserInviteMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmUserInviteMsgDlg003", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmUserInviteMsgDlg004 {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmUserInviteMsgDlg004", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiContactManagerFrmUserInviteText {
            get {
                return ResourceManager.GetString("DALSAVELGuiContactManagerFrmUserInviteText", resourceCulture);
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
        
        internal static string DALSAVELGuiDocRepairBtnOK {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocRepairBtnOK", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocRepairLblDocRepairInfo {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocRepairLblDocRepairInfo", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocRepairText {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocRepairText", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchBtnClose", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchBtnSearch {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchBtnSearch", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchBtnShowDoc {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchBtnShowDoc", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchBtnShowFolder {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchBtnShowFolder", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchCmbFxFolderEmpty {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchCmbFxFolderEmpty", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchCmbFxFolderParent {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchCmbFxFolderParent", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchColFullName {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchColFullName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchColLocalExsits {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchColLocalExsits", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchColName {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchColName", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchColPath {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchColPath", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchLblDocSearch {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchLblDocSearch", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchLblFolderSelect {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchLblFolderSelect", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchLblFoundDocsCount {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchLblFoundDocsCount", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocSearchMsgDlg001Text {
            get {
                return ResourceManager.GetString("FDXGUIDocSearchMsgDlg001Text", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchrBtnOffline {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchrBtnOffline", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchrBtnOnline {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchrBtnOnline", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchrBtnWindows {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchrBtnWindows", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchRootReplace {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchRootReplace", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiDocSearchText {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocSearchText", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManageFrmChangeDocTypeColName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManageFrmChangeDocTypeColName", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerDocTypeAttributeCurrency {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerDocTypeAttributeCurrency", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerDocTypeAttributeDateTime {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerDocTypeAttributeDateTime", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerDocTypeAttributeMultilineText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerDocTypeAttributeMultilineText", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerDocTypeAttributeNumeric {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerDocTypeAttributeNumeric", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerDocTypeAttributeText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerDocTypeAttributeText", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerDocTypeAttributeUnkown {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerDocTypeAttributeUnkown", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAdd {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAdd", resourceCulture);
            }
        }
        
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAttributeCurrency {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeCurrency", resourceCulture);
            }
        }
    }
}
