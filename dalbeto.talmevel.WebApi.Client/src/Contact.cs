using System;
using System.Collections.Specialized;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Class Contact
    /// </summary>
    public static class Contact
    {
        /// <summary>
        /// Lists the contacts.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="sid">Contact SID, empty == all Contacts</param>
        /// <returns>ListContactsResult.</returns>
        public static ListContactsResult ListContacts(string token, string sid = "")
        {
            // An empty sid is still sent as a form value; the doc comment says empty means all
            // contacts.
            return ApiClient.DoRequest<ListContactsResult>(new NameValueCollection { { "sid", sid } }, ApiFunctionUrls.ContactListContacts, token);
        }

        /// <summary>
        /// Lists the requests.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>ListContactRequestsResult.</returns>
        public static ListContactRequestsResult ListRequests(string token)
        {
            return ApiClient.DoRequest<ListContactRequestsResult>(ApiFunctionUrls.ContactListRequests, token);
        }

        /// <summary>
        /// Lists the pending requests.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>ListPendingContactRequestsResult.</returns>
        public static ListPendingContactRequestsResult ListPendingRequests(string token)
        {
            return ApiClient.DoRequest<ListPendingContactRequestsResult>(ApiFunctionUrls.ContactListPendingRequests, token);
        }

        /// <summary>
        /// Confirms the request.
        /// </summary>
        /// <param name="requestId">The request identifier.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult ConfirmRequest(string requestId, string token)
        {
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "requestId", requestId } }, ApiFunctionUrls.ContactConfirmRequest, token);
        }

        /// <summary>
        /// Rejects the request.
        /// </summary>
        /// <param name="requestId">The request identifier.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult RejectRequest(string requestId, string token)
        {
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "requestId", requestId } }, ApiFunctionUrls.ContactRejectRequest, token);
        }

        /// <summary>
        /// Removes the request.
        /// </summary>
        /// <param name="requestId">The request identifier.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult RemoveRequest(string requestId, string token)
        {
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "requestId", requestId } }, ApiFunctionUrls.ContactRemoveRequest, token);
        }

        /// <summary>
        /// Resends the request.
        /// </summary>
        /// <param name="requestId">The request identifier.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult ResendRequest(Guid requestId, string token)
        {
            // The Guid is sent as its default string form, for example
            // "0f8fad5b-d9cb-469f-a165-70867728950e".
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "requestId", requestId.ToString() } }, ApiFunctionUrls.ContactResendRequest, token);
        }

        /// <summary>
        /// Requests the contact.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="message">The message.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult RequestContact(string userName, string message, string token)
        {
            // Sends a contact request to an existing user by user name; Invite takes a name and
            // email instead.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "userName", userName }, { "message", message } }, ApiFunctionUrls.ContactRequestContact, token);
        }

        /// <summary>
        /// Removes the specified user name.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult Remove(string userName, string token)
        {
            // Removes by user name; RemoveSid below removes by contact SID.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "userName", userName } }, ApiFunctionUrls.ContactRemove, token);
        }

        /// <summary>
        /// Remove the contact associated with a SID
        /// </summary>
        /// <param name="sid">SID of the contact target</param>
        /// <param name="token">Authentication Token</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult RemoveSid(string sid, string token)
        {
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "sid", sid } }, ApiFunctionUrls.ContactRemoveSid, token);
        }

        /// <summary>
        /// Lists the invitations.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>ListInvitationsResult.</returns>
        public static ListInvitationsResult ListInvitations(string token)
        {
            return ApiClient.DoRequest<ListInvitationsResult>(ApiFunctionUrls.ContactListInvitations, token);
        }

        /// <summary>
        /// Removes the invitation.
        /// </summary>
        /// <param name="invitationId">The invitation identifier.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult RemoveInvitation(Guid invitationId, string token)
        {
            // Invitation ids are typed as Guid here, while request ids elsewhere in this class are
            // plain strings.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "invitationId", invitationId.ToString() } }, ApiFunctionUrls.ContactRemoveInvitation, token);
        }

        /// <summary>
        /// Resends the invitation.
        /// </summary>
        /// <param name="invitationId">The invitation identifier.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult ResendInvitation(Guid invitationId, string token)
        {
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "invitationId", invitationId.ToString() } }, ApiFunctionUrls.ContactResendInvitation, token);
        }

        /// <summary>
        /// This method is deprecated
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        [Obsolete]
        public static ListContactDocumentsResult ListDocuments(string userName, string token)
        {
            // Marked Obsolete; ListDocumentsSid lists the same documents by contact SID.
            return ApiClient.DoRequest<ListContactDocumentsResult>(new NameValueCollection { { "userName", userName } }, ApiFunctionUrls.ContactListDocuments, token);
        }

        /// <summary>
        /// List all visible documents shared from the Contact under the specified SID
        /// </summary>
        /// <param name="sid">SID of the target contact</param>
        /// <param name="token">Authentication Token</param>
        /// <returns></returns>
        public static ListContactDocumentsResult ListDocumentsSid(string sid, string token)
        {
            // Returns the same result type as ListDocuments, so callers can switch from the
            // user-name lookup without changing how they read the result.
            return ApiClient.DoRequest<ListContactDocumentsResult>(new NameValueCollection { { "sid", sid } }, ApiFunctionUrls.ContactListDocumentsSid, token);
        }

        /// <summary>
        /// List the folder structure inside the contact's folder under the specified SID
        /// </summary>
        /// <param name="sid">SID of the target contact</param>
        /// <param name="flat">T: get all folders in root folder | F: get all folders and subfolders in root folder</param>
        /// <param name="rootFolderName">The initial folder to look at. If not supplied, applies to the contact's base directory</param>
        /// <param name="token">Authentication Token</param>
        /// <returns></returns>
        public static ListFoldersSidResult ListFoldersSid(string sid, bool flat, string rootFolderName, string token)
        {
            // bool.ToString gives "True" or "False" with a capital letter, so the server must
            // accept that form. A null rootFolderName is still added as a key.
            return ApiClient.DoRequest<ListFoldersSidResult>(new NameValueCollection { { "sid", sid }, { "flat", flat.ToString() }, { "rootFolderName", rootFolderName } }, ApiFunctionUrls.ContactListFoldersSid, token);
        }

        /// <summary>
        /// Invites the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="email">The email.</param>
        /// <param name="message">The message.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult Invite(string name, string email, string message, string token)
        {
            // Invites by email address, unlike RequestContact, which targets an existing user
            // name.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "name", name }, { "email", email }, { "message", message } }, ApiFunctionUrls.ContactInvite, token);
        }

        /// <summary>
        /// Requests the count.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>ContactRequestCountResult.</returns>
        public static ContactRequestCountResult RequestCount(string token)
        {
            return ApiClient.DoRequest<ContactRequestCountResult>(ApiFunctionUrls.ContactRequestCount, token);
        }

        /// <summary>
        /// Pendings the request count.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>ContactPendingRequestCountResult.</returns>
        public static ContactPendingRequestCountResult PendingRequestCount(string token)
        {
            return ApiClient.DoRequest<ContactPendingRequestCountResult>(ApiFunctionUrls.ContactPendingRequestCount, token);
        }

        /// <summary>
        /// Creates the group.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="token">The token.</param>
        /// <returns>CreateContactGroupResult.</returns>
        public static CreateContactGroupResult CreateGroup(string name, string token)
        {
            // The form key is "groupName", even though the parameter is called name.
            return ApiClient.DoRequest<CreateContactGroupResult>(new NameValueCollection { { "groupName", name }}, ApiFunctionUrls.ContactCreateGroup, token);
        }

        /// <summary>
        /// Renames the group.
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="name">The name.</param>
        /// <param name="token">The token.</param>
        /// <returns>CreateContactGroupResult.</returns>
        public static BaseResult RenameGroup(string groupId, string name, string token)
        {
            // Parses the reply as CreateContactGroupResult but returns it as BaseResult, so
            // callers only see the base fields unless they cast.
            return ApiClient.DoRequest<CreateContactGroupResult>(new NameValueCollection { { "groupId", groupId }, { "groupName", name } }, ApiFunctionUrls.ContactRenameGroup, token);
        }

        /// <summary>
        /// Deletes the group.
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult DeleteGroup(string groupId, string token)
        {
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "groupId", groupId } }, ApiFunctionUrls.ContactDeleteGroup, token);
        }

        /// <summary>
        /// Lists the groups.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="sid">UUID of the user's contact to filter the group list. Only lists the groups the source sid is a member</param>
        /// <returns>ListContactGroupsResult.</returns>
        public static ListContactGroupsResult ListGroups(string token, string sid = "")
        {
            // An empty sid is sent as a form value; a non-empty sid filters the list to groups the
            // contact belongs to.
            return ApiClient.DoRequest<ListContactGroupsResult>(new NameValueCollection { { "sid", sid } }, ApiFunctionUrls.ContactListGroups, token);
        }

        /// <summary>
        /// List contact group associated with Source user, if applied to a specific Target user will filter results
        /// </summary>
        /// <param name="contactSid">Target User's associated Contact UUID</param>
        /// <param name="token">Authentication Token</param>
        /// <returns></returns>
        public static ListContactGroupsResult ListContactGroups(string contactSid, string token)
        {
            // Filters by the form key "contactSid" and uses its own endpoint, unlike ListGroups,
            // which sends "sid".
            return ApiClient.DoRequest<ListContactGroupsResult>(new NameValueCollection { { "contactSid", contactSid } }, ApiFunctionUrls.ContactListContactGroups, token);
        }

        /// <summary>
        /// Adds to group.
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        [Obsolete]
        public static BaseResult AddToGroup(string groupId, string userName, string token)
        {
            // Marked Obsolete; AddSidToGroup adds the contact by SID.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "groupId", groupId }, { "userName", userName } }, ApiFunctionUrls.ContactAddToGroup, token);
        }

        /// <summary>
        /// Adds the Sid (user identifier) to group.
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="contactSid">SID of the user identity</param>
        /// <param name="token">Authentication Token</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult AddSidToGroup(string groupId, string contactSid, string token)
        {
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "groupId", groupId }, { "contactSid", contactSid } }, ApiFunctionUrls.ContactAddSidToGroup, token);
        }

        /// <summary>
        /// Removes from group.
        /// The method is deprecated
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        [Obsolete]
        public static BaseResult RemoveFromGroup(string groupId, string userName, string token)
        {
            // Marked Obsolete; RemoveSidFromGroup removes the contact by SID.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "groupId", groupId }, { "userName", userName } }, ApiFunctionUrls.ContactRemoveFromGroup, token);
        }

        /// <summary>
        /// Removes the Sid from group.
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="contactSid">The contact sid.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult RemoveSidFromGroup(string groupId, string contactSid, string token)
        {
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "groupId", groupId }, { "contactSid", contactSid } }, ApiFunctionUrls.ContactRemoveSidFromGroup, token);
        }

        /// <summary>
        /// Lists the group member.
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="token">The token.</param>
        /// <returns>ListGroupMemberResult.</returns>
        public static ListGroupMemberResult ListGroupMember(string groupId, string token)
        {
            return ApiClient.DoRequest<ListGroupMemberResult>(new NameValueCollection { { "groupId", groupId } }, ApiFunctionUrls.ContactListGroupMember, token);
        }

        /// <summary>
        /// Updates the group member.
        /// </summary>
        /// <param name="groupId">The group identifier.</param>
        /// <param name="contacts">The contacts.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult UpdateGroupMember(string groupId, string contacts, string token)
        {
            // The contacts are passed as one string in the format the server expects. The reply is
            // parsed as ListGroupMemberResult but returned as BaseResult.
            return ApiClient.DoRequest<ListGroupMemberResult>(new NameValueCollection { { "groupId", groupId }, { "contacts", contacts } }, ApiFunctionUrls.ContactUpdateGroupMember, token);
        }

        /// <summary>
        /// Confirms the invitation.
        /// </summary>
        /// <param name="confirmCode">The confirm code.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult ConfirmInvitation(string confirmCode, string token)
        {
            // Takes a confirmation code rather than an invitation id.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "confirmCode", confirmCode } }, ApiFunctionUrls.ContactConfirmInvitation, token);
        }
    }
}
