/*
 * Builds the absolute address of each web API endpoint from one shared base string. The private
 * field holds that base without a trailing slash. Each property getter appends its fixed path and
 * parses the result into a new Uri on every read, so nothing is cached. SetBaseUrl swaps the base
 * for all later reads, while Uri objects obtained before the call still point at the previous
 * host. Properties are grouped by their first path segment, but a property's name does not always
 * spell out its path, so match server routes by the string literal.
 */
using System;

namespace dalbeto.talmevel.WebApi.Client
{

	/// <summary>
	/// Everything here is static, so every caller in the process shares one base address, and
	/// nothing locks around its reads or its replacement.
	/// </summary>
	public static class ApiFunctionUrls
	{
		private static string _baseUrl = "https://api.docarchive.example";

		public static Uri BaseUrl {
			get {
				return new Uri(_baseUrl);
			}
		}

		public static Uri AuthRequestToken {
			get {
				return new Uri(_baseUrl + "/auth/requesttoken");
			}
		}

		public static Uri AuthDeleteToken {
			get {
				return new Uri(_baseUrl + "/auth/deletetoken");
			}
		}

		public static Uri AuthKeepAlive {
			get {
				return new Uri(_baseUrl + "/auth/keepalive");
			}
		}

		public static Uri AuthObtainFromTwoFactorAuthToken {
			get {
				return new Uri(_baseUrl + "/auth/obtainfromtwofactorauthtoken");
			}
		}

		public static Uri AuthTwoFactorAuthTokenQR {
			get {
				return new Uri(_baseUrl + "/auth/twofactorauthtokenqr");
			}
		}


		//Contact
		public static Uri ContactListContacts {
			// Several contact operations come as two endpoints, a plain one and a Sid one
			// (remove/removesid, listdocuments/listdocumentssid, addtogroup/addsidtogroup,
			// removefromgroup/RemoveSidFromGroup). They are distinct server paths, so picking the
			// other property reaches a different operation instead of failing locally.
			get {
				return new Uri(_baseUrl + "/contact/listcontacts");
			}
		}

		public static Uri ContactRequestContact {
			get {
				return new Uri(_baseUrl + "/contact/requestcontact");
			}
		}

		public static Uri ContactListRequests {
			get {
				return new Uri(_baseUrl + "/contact/listrequests");
			}
		}

		public static Uri ContactListInvitations {
			get {
				return new Uri(_baseUrl + "/contact/listinvitations");
			}
		}

		public static Uri ContactRemoveInvitation {
			get {
				return new Uri(_baseUrl + "/contact/removeinvitation");
			}
		}

		public static Uri ContactResendInvitation {
			get {
				return new Uri(_baseUrl + "/contact/resendinvitation");
			}
		}

		public static Uri ContactListPendingRequests {
			get {
				return new Uri(_baseUrl + "/contact/listpendingrequests");
			}
		}

		public static Uri ContactConfirmRequest {
			get {
				return new Uri(_baseUrl + "/contact/confirmrequest");
			}
		}

		public static Uri ContactRejectRequest {
			get {
				return new Uri(_baseUrl + "/contact/rejectrequest");
			}
		}

		public static Uri ContactRemoveRequest {
			get {
				return new Uri(_baseUrl + "/contact/removerequest");
			}
		}

		public static Uri ContactResendRequest {
			get {
				return new Uri(_baseUrl + "/contact/resendrequest");
			}
		}

		public static Uri ContactRemove {
			get {
				return new Uri(_baseUrl + "/contact/remove");
			}
		}

		public static Uri ContactRemoveSid {
			get {
				return new Uri(_baseUrl + "/contact/removesid");
			}
		}

		public static Uri ContactListDocuments {
			get {
				return new Uri(_baseUrl + "/contact/listdocuments");
			}
		}

		public static Uri ContactListDocumentsSid {
			get {
				return new Uri(_baseUrl + "/contact/listdocumentssid");
			}
		}

		public static Uri ContactListFoldersSid {
			get {
				return new Uri(_baseUrl + "/contact/listfolderssid");
			}
		}

		public static Uri ContactInvite {
			get {
				return new Uri(_baseUrl + "/contact/invite");
			}
		}

		public static Uri ContactRequestCount {
			get {
				return new Uri(_baseUrl + "/contact/requestcount");
			}
		}

		public static Uri ContactPendingRequestCount {
			get {
				return new Uri(_baseUrl + "/contact/pendingrequestcount");
			}
		}

		public static Uri ContactCreateGroup {
			get {
				return new Uri(_baseUrl + "/contact/creategroup");
			}
		}

		public static Uri ContactRenameGroup {
			get {
				return new Uri(_baseUrl + "/contact/renamegroup");
			}
		}

		public static Uri ContactDeleteGroup {
			get {
				return new Uri(_baseUrl + "/contact/deletegroup");
			}
		}

		public static Uri ContactListGroups {
			get {
				return new Uri(_baseUrl + "/contact/listgroups");
			}
		}

		public static Uri ContactListContactGroups {
			get {
				return new Uri(_baseUrl + "/contact/listcontactgroups");
			}
		}

		public static Uri ContactAddToGroup {
			get {
				return new Uri(_baseUrl + "/contact/addtogroup");
			}
		}

		public static Uri ContactAddSidToGroup {
			get {
				return new Uri(_baseUrl + "/contact/addsidtogroup");
			}
		}

		public static Uri ContactRemoveFromGroup {
			get {
				return new Uri(_baseUrl + "/contact/removefromgroup");
			}
		}

		/// <summary>
		/// Unlike most paths in this class, this literal is mixed case. System.Uri lowercases only
		/// the scheme and host, so the path reaches the server exactly as RemoveSidFromGroup.
		/// </summary>
		public static Uri ContactRemoveSidFromGroup {
			get {
				return new Uri(_baseUrl + "/contact/RemoveSidFromGroup");
			}
		}

		public static Uri ContactListGroupMember {
			get {
				return new Uri(_baseUrl + "/contact/listgroupmember");
			}
		}

		/// <summary>
		/// Mixed case like RemoveSidFromGroup above. The literal is sent verbatim, so any change of
		/// spelling or case here changes the request path.
		/// </summary>
		public static Uri ContactUpdateGroupMember {
			get {
				return new Uri(_baseUrl + "/contact/UpdateGroupMember");
			}
		}

		public static Uri ContactConfirmInvitation {
			get {
				return new Uri(_baseUrl + "/contact/confirminvitation");
			}
		}


		//Doctype
		public static Uri DocTypeListDocumentTypes {
			// Document type endpoints cover the types themselves (list, get, add,
			// changedocumenttypename, delete) and their attributes (list, add, rename, remove).
			get {
				return new Uri(_baseUrl + "/doctype/listdocumenttypes");
			}
		}

		public static Uri DocTypeGetDocumentType {
			get {
				return new Uri(_baseUrl + "/doctype/getdocumenttype");
			}
		}

		public static Uri DocTypeAddDocumentType {
			get {
				return new Uri(_baseUrl + "/doctype/adddocumenttype");
			}
		}

		public static Uri DocTypeChangeDocumentTypeName {
			get {
				return new Uri(_baseUrl + "/doctype/changedocumenttypename");
			}
		}

		public static Uri DocTypeDeleteDocumentType {
			get {
				return new Uri(_baseUrl + "/doctype/deletedocumenttype");
			}
		}

		public static Uri DocTypeListAttributes {
			get {
				return new Uri(_baseUrl + "/doctype/listattributes");
			}
		}

		public static Uri DocTypeAddAttribute {
			get {
				return new Uri(_baseUrl + "/doctype/addattribute");
			}
		}

		public static Uri DocTypeRenameAttribute {
			get {
				return new Uri(_baseUrl + "/doctype/renameattribute");
			}
		}

		public static Uri DocTypeRemoveAttribute {
			get {
				return new Uri(_baseUrl + "/doctype/removeattribute");
			}
		}


		//Document
		public static Uri DocumentUpload {
			// Document endpoints include the sharing set allow, allowgroup, allowsid, allowbulk,
			// deny, denygroup, denysid, removeshare and acl. The folder section repeats this set
			// under /folder/, so only the leading segment tells a document operation from the
			// folder one.
			get {
				return new Uri(_baseUrl + "/document/upload");
			}
		}

		public static Uri DocumentUploadNewVersion {
			get {
				return new Uri(_baseUrl + "/document/uploadnewversion");
			}
		}

		public static Uri DocumentGetDoc {
			get {
				return new Uri(_baseUrl + "/document/getdoc");
			}
		}

		/// <summary>
		/// Here and in the next two properties, the name carries 'Doc' (GetDocOcr, GetDocPdf,
		/// GetDocPackage) while the paths are getocr, getpdf and getpackage. Searching the code for
		/// a server route must use the path literal.
		/// </summary>
		public static Uri DocumentGetDocOcr {
			get {
				return new Uri(_baseUrl + "/document/getocr");
			}
		}

		public static Uri DocumentGetDocPdf {
			get {
				return new Uri(_baseUrl + "/document/getpdf");
			}
		}

		public static Uri DocumentGetDocPackage {
			get {
				return new Uri(_baseUrl + "/document/getpackage");
			}
		}

		public static Uri DocumentGetSecureDoc {
			get {
				return new Uri(_baseUrl + "/document/getsecuredoc");
			}
		}

		public static Uri DocumentGetThumb {
			get {
				return new Uri(_baseUrl + "/document/getthumb");
			}
		}

		public static Uri DocumentGetPage {
			get {
				return new Uri(_baseUrl + "/document/getpage");
			}
		}

		public static Uri DocumentDetails {
			get {
				return new Uri(_baseUrl + "/document/details");
			}
		}

		public static Uri DocumentRename {
			get {
				return new Uri(_baseUrl + "/document/rename");
			}
		}

		public static Uri DocumentMove {
			get {
				return new Uri(_baseUrl + "/document/move");
			}
		}

		public static Uri DocumentDelete {
			get {
				return new Uri(_baseUrl + "/document/delete");
			}
		}

		public static Uri DocumentFind {
			get {
				return new Uri(_baseUrl + "/document/find");
			}
		}

		/// <summary>
		/// findasdetailedlist is a separate route from find, and the two differ only in path, so
		/// the choice of property alone decides which one the server runs.
		/// </summary>
		public static Uri DocumentFindAsDetailedList {
			get {
				return new Uri(_baseUrl + "/document/findasdetailedlist");
			}
		}

		public static Uri DocumentPublish {
			get {
				return new Uri(_baseUrl + "/document/publish");
			}
		}

		public static Uri DocumentAllow {
			get {
				return new Uri(_baseUrl + "/document/allow");
			}
		}

		public static Uri DocumentAllowGroup {
			get {
				return new Uri(_baseUrl + "/document/allowgroup");
			}
		}

		public static Uri DocumentAllowSid {
			get {
				return new Uri(_baseUrl + "/document/allowsid");
			}
		}

		public static Uri DocumentAllowBulk {
			get {
				return new Uri(_baseUrl + "/document/allowbulk");
			}
		}

		public static Uri DocumentDeny {
			get {
				return new Uri(_baseUrl + "/document/deny");
			}
		}

		public static Uri DocumentDenyGroup {
			get {
				return new Uri(_baseUrl + "/document/denygroup");
			}
		}

		public static Uri DocumentDenySid {
			get {
				return new Uri(_baseUrl + "/document/denysid");
			}
		}

		public static Uri DocumentRemoveShare {
			get {
				return new Uri(_baseUrl + "/document/removeshare");
			}
		}

		public static Uri DocumentChangeDocType {
			get {
				return new Uri(_baseUrl + "/document/changedoctype");
			}
		}

		public static Uri DocumentAcl {
			get {
				return new Uri(_baseUrl + "/document/acl");
			}
		}

		public static Uri DocumentUpdateDescription {
			get {
				return new Uri(_baseUrl + "/document/updatedescription");
			}
		}

		public static Uri DocumentUpdateBulk {
			get {
				return new Uri(_baseUrl + "/document/updatebulk");
			}
		}

		public static Uri DocumentUpdateAttribute {
			get {
				return new Uri(_baseUrl + "/document/updateattribute");
			}
		}

		public static Uri DocumentCanWrite {
			get {
				return new Uri(_baseUrl + "/document/canwrite");
			}
		}

		public static Uri DocumentListSharedDocs {
			get {
				return new Uri(_baseUrl + "/document/listshareddocs");
			}
		}

		public static Uri DocumentListAllDocs {
			get {
				return new Uri(_baseUrl + "/document/listalldocs");
			}
		}

		/// <summary>
		/// listdeleteddocs, markasdeleted and restorefromdeleted are separate routes from
		/// /document/delete, and which one a caller reaches depends only on the property chosen.
		/// </summary>
		public static Uri DocumentListDeletedDocs {
			get {
				return new Uri(_baseUrl + "/document/listdeleteddocs");
			}
		}

		public static Uri DocumentMarkAsDeleted {
			get {
				return new Uri(_baseUrl + "/document/markasdeleted");
			}
		}

		public static Uri DocumentRestoreFromDeleted {
			get {
				return new Uri(_baseUrl + "/document/restorefromdeleted");
			}
		}

		/// <summary>
		/// The capital S in Send is kept in the request path, as with the other mixed-case
		/// literals. The message section's lowercase /message/send is a different route.
		/// </summary>
		public static Uri DocumentSend {
			get {
				return new Uri(_baseUrl + "/document/Send");
			}
		}

		public static Uri DocumentGetOfflineDoc {
			get {
				return new Uri(_baseUrl + "/document/getofflinedoc");
			}
		}

		public static Uri DocumentOfflineAvailable {
			get {
				return new Uri(_baseUrl + "/document/offlineavailable");
			}
		}

		public static Uri DocumentListOfflineDocs {
			get {
				return new Uri(_baseUrl + "/document/listofflinedocs");
			}
		}

		public static Uri DocumentVersionHistory {
			get {
				return new Uri(_baseUrl + "/document/versionhistory");
			}
		}

		public static Uri DocumentListAuditProofDocs {
			get {
				return new Uri(_baseUrl + "/document/listauditproofdocs");
			}
		}

		/// <summary>
		/// This mixed-case literal is sent verbatim as MarkAsAuditProof, while its listing
		/// counterpart listauditproofdocs is lowercase.
		/// </summary>
		public static Uri DocumentMarkAsAuditProof {
			get {
				return new Uri(_baseUrl + "/document/MarkAsAuditProof");
			}
		}

		public static Uri DocumentDecrypt {
			get {
				return new Uri(_baseUrl + "/document/decrypt");
			}
		}

		/// <summary>
		/// This property lacks the Document prefix its neighbours use, yet its path still lives
		/// under /document/.
		/// </summary>
		public static Uri GetDocumentPublicSettings {
			get {
				return new Uri(_baseUrl + "/document/getdocumentpublicsettings");
			}
		}


		//Folder
		public static Uri FolderListFolders {
			// Folder endpoints mirror the document sharing set under /folder/ and add
			// applyaclrecursive, which has no /document/ counterpart. Tree-related reads are split
			// across listfolders, rootfolder, foldertree, path and resolvepath.
			get {
				return new Uri(_baseUrl + "/folder/listfolders");
			}
		}

		public static Uri FolderListDocuments {
			get {
				return new Uri(_baseUrl + "/folder/listdocuments");
			}
		}

		public static Uri FolderRootFolder {
			get {
				return new Uri(_baseUrl + "/folder/rootfolder");
			}
		}

		public static Uri FolderCreate {
			get {
				return new Uri(_baseUrl + "/folder/create");
			}
		}

		public static Uri FolderRename {
			get {
				return new Uri(_baseUrl + "/folder/rename");
			}
		}

		public static Uri FolderMove {
			get {
				return new Uri(_baseUrl + "/folder/move");
			}
		}

		public static Uri FolderDelete {
			get {
				return new Uri(_baseUrl + "/folder/delete");
			}
		}

		public static Uri FolderFolderTree {
			get {
				return new Uri(_baseUrl + "/folder/foldertree");
			}
		}

		public static Uri FolderPath {
			get {
				return new Uri(_baseUrl + "/folder/path");
			}
		}

		public static Uri FolderResolvePath {
			get {
				return new Uri(_baseUrl + "/folder/resolvepath");
			}
		}

		public static Uri FolderAcl {
			get {
				return new Uri(_baseUrl + "/folder/acl");
			}
		}

		public static Uri FolderAllow {
			get {
				return new Uri(_baseUrl + "/folder/allow");
			}
		}

		public static Uri FolderAllowGroup {
			get {
				return new Uri(_baseUrl + "/folder/allowgroup");
			}
		}

		public static Uri FolderAllowSid {
			get {
				return new Uri(_baseUrl + "/folder/allowsid");
			}
		}

		public static Uri FolderAllowBulk {
			get {
				return new Uri(_baseUrl + "/folder/allowbulk");
			}
		}

		public static Uri FolderDeny {
			get {
				return new Uri(_baseUrl + "/folder/deny");
			}
		}

		public static Uri FolderDenyGroup {
			get {
				return new Uri(_baseUrl + "/folder/denygroup");
			}
		}

		public static Uri FolderDenySid {
			get {
				return new Uri(_baseUrl + "/folder/denysid");
			}
		}

		public static Uri FolderRemoveShare {
			get {
				return new Uri(_baseUrl + "/folder/removeshare");
			}
		}

		public static Uri FolderDetails {
			get {
				return new Uri(_baseUrl + "/folder/details");
			}
		}

		public static Uri FolderApplyAclRecursive {
			get {
				return new Uri(_baseUrl + "/folder/applyaclrecursive");
			}
		}

		public static Uri FolderSetFavourite {
			get {
				return new Uri(_baseUrl + "/folder/setfavourite");
			}
		}

		public static Uri FolderSetDefaultDocType {
			get {
				return new Uri(_baseUrl + "/folder/setdefaultdoctype");
			}
		}

		public static Uri FolderListFavourite {
			get {
				return new Uri(_baseUrl + "/folder/listfavourite");
			}
		}

		public static Uri FolderListSharedFolders {
			get {
				return new Uri(_baseUrl + "/folder/listsharedfolders");
			}
		}


		//Info
		public static Uri InfoVersion {
			// supportedfileformats and fileformats are two separate paths, even though both
			// properties mention file formats.
			get {
				return new Uri(_baseUrl + "/info/version");
			}
		}

		public static Uri InfoSupportedCountries {
			get {
				return new Uri(_baseUrl + "/info/supportedcountries");
			}
		}

		public static Uri InfoSupportedLanguages {
			get {
				return new Uri(_baseUrl + "/info/supportedlanguages");
			}
		}

		public static Uri InfoSupportedFileFormats {
			get {
				return new Uri(_baseUrl + "/info/supportedfileformats");
			}
		}

		public static Uri InfoFileFormats {
			get {
				return new Uri(_baseUrl + "/info/fileformats");
			}
		}


		//Public
		public static Uri PublicDocument {
			// Public endpoints mirror the document reads (document, thumb, page, details) under
			// /public/. RequestPublicToken below drops the Public prefix from its name but keeps
			// /public/ in its path.
			get {
				return new Uri(_baseUrl + "/public/document");
			}
		}

		public static Uri PublicThumb {
			get {
				return new Uri(_baseUrl + "/public/thumb");
			}
		}

		public static Uri PublicPage {
			get {
				return new Uri(_baseUrl + "/public/page");
			}
		}

		public static Uri PublicDetails {
			get {
				return new Uri(_baseUrl + "/public/details");
			}
		}

		public static Uri RequestPublicToken {
			get {
				return new Uri(_baseUrl + "/public/requestpublictoken");
			}
		}


		//User
		public static Uri UserRegister {
			// Several confirm paths (confirmregister, confirmchangeemail, confirmresetpassword,
			// confirmdeleteaccount) each have an unprefixed partner path (register, changeemail,
			// resetpassword, deleteaccount), and the two halves of each pair are separate routes.
			get {
				return new Uri(_baseUrl + "/user/register");
			}
		}

		public static Uri UserRegisterBusiness {
			get {
				return new Uri(_baseUrl + "/user/registerbusiness");
			}
		}

		public static Uri UserComplete {
			get {
				return new Uri(_baseUrl + "/user/complete");
			}
		}

		public static Uri UserSendActivation {
			get {
				return new Uri(_baseUrl + "/user/sendactivation");
			}
		}

		public static Uri UserConfirmRegister {
			get {
				return new Uri(_baseUrl + "/user/confirmregister");
			}
		}

		public static Uri UserFind {
			get {
				return new Uri(_baseUrl + "/user/find");
			}
		}

		public static Uri UserDetails {
			get {
				return new Uri(_baseUrl + "/user/details");
			}
		}

		public static Uri UserChangeName {
			get {
				return new Uri(_baseUrl + "/user/changename");
			}
		}

		public static Uri UserChangeContact {
			get {
				return new Uri(_baseUrl + "/user/changecontact");
			}
		}

		public static Uri UserChangeCompany {
			get {
				return new Uri(_baseUrl + "/user/changecompany");
			}
		}

		public static Uri UserChangeAddress {
			get {
				return new Uri(_baseUrl + "/user/changeaddress");
			}
		}

		public static Uri UserChangeBirthday {
			get {
				return new Uri(_baseUrl + "/user/changebirthday");
			}
		}

		public static Uri UserChangeUserName {
			get {
				return new Uri(_baseUrl + "/user/changeusername");
			}
		}

		public static Uri UserChangeTitle {
			get {
				return new Uri(_baseUrl + "/user/changetitle");
			}
		}

		public static Uri UserChangeEmail {
			get {
				return new Uri(_baseUrl + "/user/changeemail");
			}
		}

		public static Uri UserConfirmChangeEmail {
			get {
				return new Uri(_baseUrl + "/user/confirmchangeemail");
			}
		}

		public static Uri UserChangeAbout {
			get {
				return new Uri(_baseUrl + "/user/changeabout");
			}
		}

		public static Uri UserPublicProfile {
			get {
				return new Uri(_baseUrl + "/user/publicprofile");
			}
		}

		public static Uri UserProfile {
			get {
				return new Uri(_baseUrl + "/user/profile");
			}
		}

		public static Uri UserChangeVisibility {
			get {
				return new Uri(_baseUrl + "/user/changevisibility");
			}
		}

		public static Uri UserChangePassword {
			get {
				return new Uri(_baseUrl + "/user/changepassword");
			}
		}

		public static Uri UserResetPassword {
			get {
				return new Uri(_baseUrl + "/user/resetpassword");
			}
		}

		public static Uri UserConfirmResetPassword {
			get {
				return new Uri(_baseUrl + "/user/confirmresetpassword");
			}
		}

		public static Uri UserListVisibility {
			get {
				return new Uri(_baseUrl + "/user/listvisibility");
			}
		}

		public static Uri UserDeleteAccount {
			get {
				return new Uri(_baseUrl + "/user/deleteaccount");
			}
		}

		public static Uri UserConfirmDeleteAccount {
			get {
				return new Uri(_baseUrl + "/user/confirmdeleteaccount");
			}
		}

		public static Uri UserStorageInfo {
			get {
				return new Uri(_baseUrl + "/user/storageinfo");
			}
		}

		public static Uri UserFeatureInfo {
			get {
				return new Uri(_baseUrl + "/user/featureinfo");
			}
		}

		public static Uri UserOverview {
			get {
				return new Uri(_baseUrl + "/user/overview");
			}
		}

		public static Uri UserChangeHistory {
			get {
				return new Uri(_baseUrl + "/user/changehistory");
			}
		}

		public static Uri UserUpdatePushSettings {
			get {
				return new Uri(_baseUrl + "/user/updatepushsettings");
			}
		}

		public static Uri UserUpdateLanguage {
			get {
				return new Uri(_baseUrl + "/user/updatelanguage");
			}
		}

		/// <summary>
		/// The last three user paths are written in mixed case (ListNotificationSettings,
		/// UpdateNotificationSettings, UpdateNotificationSettingsBulk) and reach the server with
		/// that casing, since Uri keeps the case of the path.
		/// </summary>
		public static Uri UserListNotificationSettings {
			get {
				return new Uri(_baseUrl + "/user/ListNotificationSettings");
			}
		}

		public static Uri UserUpdateNotificationSettings {
			get {
				return new Uri(_baseUrl + "/user/UpdateNotificationSettings");
			}
		}

		public static Uri UserUpdateNotificationSettingsBulk {
			get {
				return new Uri(_baseUrl + "/user/UpdateNotificationSettingsBulk");
			}
		}


		//Message
		public static Uri MessageListMessages {
			get {
				return new Uri(_baseUrl + "/message/listmessages");
			}
		}

		public static Uri MessageGetMessage {
			get {
				return new Uri(_baseUrl + "/message/getmessage");
			}
		}

		public static Uri MessageMarkAsRead {
			get {
				return new Uri(_baseUrl + "/message/markasread");
			}
		}

		public static Uri MessageMarkAsUnread {
			get {
				return new Uri(_baseUrl + "/message/markasunread");
			}
		}

		public static Uri MessageDelete {
			get {
				return new Uri(_baseUrl + "/message/delete");
			}
		}

		public static Uri MessageSend {
			get {
				return new Uri(_baseUrl + "/message/send");
			}
		}

		public static Uri MessageUnreadMessageCount {
			get {
				return new Uri(_baseUrl + "/message/unreadmessagecount");
			}
		}


		//Keyring
		public static Uri KeyringListKeys {
			// export and exportpublic are distinct paths, and changepassword here differs from
			// /user/changepassword only by its leading segment, so that segment alone decides
			// which route is called.
			get {
				return new Uri(_baseUrl + "/keyring/listkeys");
			}
		}

		public static Uri KeyringDetails {
			get {
				return new Uri(_baseUrl + "/keyring/details");
			}
		}

		public static Uri KeyringCreate {
			get {
				return new Uri(_baseUrl + "/keyring/create");
			}
		}

		public static Uri KeyringRename {
			get {
				return new Uri(_baseUrl + "/keyring/rename");
			}
		}

		public static Uri KeyringSetDefault {
			get {
				return new Uri(_baseUrl + "/keyring/setdefault");
			}
		}

		public static Uri KeyringChangePassword {
			get {
				return new Uri(_baseUrl + "/keyring/changepassword");
			}
		}

		public static Uri KeyringDelete {
			get {
				return new Uri(_baseUrl + "/keyring/delete");
			}
		}

		public static Uri KeyringExport {
			get {
				return new Uri(_baseUrl + "/keyring/export");
			}
		}

		public static Uri KeyringExportPublic {
			get {
				return new Uri(_baseUrl + "/keyring/exportpublic");
			}
		}

		public static Uri KeyringImport {
			get {
				return new Uri(_baseUrl + "/keyring/import");
			}
		}

		public static Uri KeyringValidatePassword {
			get {
				return new Uri(_baseUrl + "/keyring/validatepassword");
			}
		}


		//Legal
		public static Uri LegalShowTac {
			// Legal paths do not always follow the property names. The history properties map to
			// listtachistory, listbusinesstachistory and listpphistory, and ServiceDescription and
			// CustomerInformation carry no Legal prefix although they sit under /legal/.
			get {
				return new Uri(_baseUrl + "/legal/showtac");
			}
		}

		public static Uri LegalShowBusinessTac {
			get {
				return new Uri(_baseUrl + "/legal/showbusinesstac");
			}
		}

		public static Uri LegalSendTac {
			get {
				return new Uri(_baseUrl + "/legal/sendtac");
			}
		}

		public static Uri LegalAcceptTac {
			get {
				return new Uri(_baseUrl + "/legal/accepttac");
			}
		}

		public static Uri LegalTacHistory {
			get {
				return new Uri(_baseUrl + "/legal/listtachistory");
			}
		}

		public static Uri LegalBusinessTacHistory {
			get {
				return new Uri(_baseUrl + "/legal/listbusinesstachistory");
			}
		}

		public static Uri LegalShowPP {
			get {
				return new Uri(_baseUrl + "/legal/showpp");
			}
		}

		public static Uri LegalSendPP {
			get {
				return new Uri(_baseUrl + "/legal/sendpp");
			}
		}

		public static Uri LegalAcceptPP {
			get {
				return new Uri(_baseUrl + "/legal/acceptpp");
			}
		}

		public static Uri LegalPPHistory {
			get {
				return new Uri(_baseUrl + "/legal/listpphistory");
			}
		}

		public static Uri LegalImprint {
			get {
				return new Uri(_baseUrl + "/legal/imprint");
			}
		}

		public static Uri ServiceDescription {
			get {
				return new Uri(_baseUrl + "/legal/servicedescription");
			}
		}

		public static Uri CustomerInformation {
			get {
				return new Uri(_baseUrl + "/legal/customerinformation");
			}
		}


		//Provider
		public static Uri ProviderListProviders {
			// Provider properties are named loosely: ServiceDetails, QuickSubscription and
			// QuickSubscriptionInfo have no Provider prefix, and ProviderFindServices maps to the
			// short path /provider/find.
			get {
				return new Uri(_baseUrl + "/provider/listproviders");
			}
		}

		public static Uri ServiceDetails {
			get {
				return new Uri(_baseUrl + "/provider/servicedetails");
			}
		}

		public static Uri ProviderListServices {
			get {
				return new Uri(_baseUrl + "/provider/listservices");
			}
		}

		public static Uri ProviderFindServices {
			get {
				return new Uri(_baseUrl + "/provider/find");
			}
		}

		public static Uri ProviderRequestServiceSubscription {
			get {
				return new Uri(_baseUrl + "/provider/requestservicesubscription");
			}
		}

		public static Uri QuickSubscription {
			get {
				return new Uri(_baseUrl + "/provider/quicksubscription");
			}
		}

		public static Uri QuickSubscriptionInfo {
			get {
				return new Uri(_baseUrl + "/provider/quicksubscriptioninfo");
			}
		}

		public static Uri ProviderRerequestServiceSubscription {
			get {
				return new Uri(_baseUrl + "/provider/rerequestservicesubscription");
			}
		}

		public static Uri ProviderResignServiceSubscription {
			get {
				return new Uri(_baseUrl + "/provider/resignservicesubscription");
			}
		}

		public static Uri ProviderSendDocument {
			get {
				return new Uri(_baseUrl + "/provider/senddocument");
			}
		}


		//Import
		public static Uri ImportFromPublicDoc {
			get {
				return new Uri(_baseUrl + "/import/frompublicdoc");
			}
		}


		//Tenant
		public static Uri TenantDetails {
			get {
				return new Uri(_baseUrl + "/tenant/details");
			}
		}

		public static void SetBaseUrl(Uri baseUrl)
		{
			// The single reference assignment means a concurrent reader sees either the whole old
			// string or the whole new one, and no lock orders it against reads in progress.
			_baseUrl = baseUrl.ToString().TrimEnd('/');
		}

	}
}
