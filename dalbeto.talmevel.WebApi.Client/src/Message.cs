using System.Collections.Specialized;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Message calls for the user behind the token.
    /// </summary>
    public static class Message
    {
        /// <summary>
        /// Liefert die Nachrichten des Users zurück
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ListMessagesResult ListMessages(string token)
        {
            // Returns the whole list; UnreadMessageCount returns only the count.
            return ApiClient.DoRequest<ListMessagesResult>(ApiFunctionUrls.MessageListMessages, token);
        }

        /// <summary>
        /// Gibt die Daten zu einer Nachricht zurück
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static MessageResult GetMessage(string messageId, string token)
        {
            // Returns the data of one message.
            return ApiClient.DoRequest<MessageResult>(new NameValueCollection
            {
                {"messageId", messageId}
            }, ApiFunctionUrls.MessageGetMessage, token);
        }

        /// <summary>
        /// Markiert eine Nachricht als gelesen
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult MarkAsRead(string messageId, string token)
        {
            // Changes only the read state; MarkAsUnread reverses it.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"messageId", messageId}
            }, ApiFunctionUrls.MessageMarkAsRead, token);
        }

        /// <summary>
        /// Markiert eine Nachricht als ungelesen
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult MarkAsUnread(string messageId, string token)
        {
            // Reverses MarkAsRead for the same message id.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"messageId", messageId}
            }, ApiFunctionUrls.MessageMarkAsUnread, token);
        }

        /// <summary>
        /// Löscht eine Nachricht
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult Delete(string messageId, string token)
        {
            // Deletes the message with the given id.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"messageId", messageId}
            }, ApiFunctionUrls.MessageDelete, token);
        }

        /// <summary>
        /// Sendet eine Nachricht an einen User
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="subject"></param>
        /// <param name="text"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult Send(string userName, string subject, string text, string token)
        {
            // The recipient is given by user name, not by sid or id. Subject and text are sent as
            // given.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"userName", userName},
                {"subject", subject},
                {"text", text}
            }, ApiFunctionUrls.MessageSend, token);
        }

        /// <summary>
        /// Liefert die Anzahl der ungelesenen Nachrichten des Users zurück
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static UnreadMessageCountResult UnreadMessageCount(string token)
        {
            // Returns the number of unread messages without loading them.
            return ApiClient.DoRequest<UnreadMessageCountResult>(ApiFunctionUrls.MessageUnreadMessageCount, token);
        }
    }
}
