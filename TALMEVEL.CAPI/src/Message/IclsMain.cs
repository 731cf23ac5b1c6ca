/*
 * Declares messaging operations: sending to a user name, counting unread messages, listing,
 * reading, marking read or unread, and deleting by Guid.
 */
using TALMEVEL.CAPI.Types;
using System;

namespace TALMEVEL.CAPI.Message
{
    public interface IclsMain
    {
        bool Send(string userName, string subject, string message);

        int UnreadMessageCount();

        FxListMessagesResult ListMessages();

        FxMessageResult GetMessage(Guid messageId);

        bool MarkAsRead(Guid messageId);

        bool MarkAsUnread(Guid messageId);

        bool Delete(Guid messageId);
    }
}
