/*
 * Declares contact operations of the cloud API, keyed by SID strings: listing contacts and their
 * documents, folders and groups, handling contact requests and invitations, and managing contact
 * groups by Guid.
 */
using TALMEVEL.CAPI.Types;

namespace TALMEVEL.CAPI.Contact
{
    public interface IclsMain
    {
        FxListContactsResult ListContacts(string SID = "");
        FxListContactDocumentsResult ListDocumentsSID(string SID);
        FxListFoldersSidResult ListFoldersSID(string SID, bool flat, string rootFolderName = "");
        FxListContactGroupsResult ListContactGroups(string SID);
        bool RemoveSID(string SID);
        bool RequestContact(string userName, string message);
        int RequestCount();
        int PendingRequestCount();
        FxListContactRequestsResult ListRequests();
        FxListPendingContactRequestsResult ListPendingRequests();
        bool ConfirmRequest(System.Guid requestId);
        bool RemoveRequest(System.Guid requestId);
        bool RejectRequest(System.Guid requestId);
        bool Invite(string name, string email, string message = "");
        bool ConfirmInvatation(string confirmCode);
        bool AddSIDToGroup(System.Guid groupId, string contactSID);
        bool RemoveSIDFromGroup(System.Guid groupId, string contactSID);
        /// <summary>
        /// Takes a whole list of SIDs at once, whereas AddSIDToGroup and RemoveSIDFromGroup each
        /// take a single SID.
        /// </summary>
        bool UpdateGroupMember(System.Guid groupId, System.Collections.Generic.List<string> SIDList);
        FxCreateContactGroupResult CreateGroup(string name);
        bool RenameGroup(System.Guid groupId, string name);
        bool DeleteGroup(System.Guid groupId);
        /// <summary>
        /// Returns the same result type as ListContactGroups, but here the SID is optional.
        /// </summary>
        FxListContactGroupsResult ListGroups(string SID = "");
        FxListGroupMemberResult ListGroupMember(System.Guid groupId);
    }
}
