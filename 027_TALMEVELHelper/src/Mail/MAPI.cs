// Host adaptation: the mail client that Simple MAPI would open is a host. This MAPI hands the
// message to a plain stand-in instead: it records it (recipients, subject, body, copies of the
// attachments) in a new sub-folder of the folder named by TALMEVEL_MAIL_DIR (default: temp\talmevel-mail).
using System;
using System.Collections.Generic;
using System.IO;

namespace TALMEVEL.Helper.Mail
{
    public class MAPI
    {
        private readonly List<string> _recipientsTo = new List<string>();
        private readonly List<string> _attachments = new List<string>();

        public void AddRecipientTo(string email)
        {
            _recipientsTo.Add(email);
        }

        public void AddAttachment(string strAttachmentFileName)
        {
            _attachments.Add(strAttachmentFileName);
        }

        public void SendMailPopup(string strSubject, string strBody)
        {
            string outbox = Environment.GetEnvironmentVariable("TALMEVEL_MAIL_DIR");
            if (string.IsNullOrEmpty(outbox))
            {
                outbox = Path.Combine(Path.GetTempPath(), "talmevel-mail");
            }
            string msgDir = Path.Combine(outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff"));
            Directory.CreateDirectory(msgDir);
            foreach (string file in _attachments)
            {
                File.Copy(file, Path.Combine(msgDir, Path.GetFileName(file)), true);
            }
            File.WriteAllText(Path.Combine(msgDir, "message.txt"), "To: " + string.Join("; ", _recipientsTo) + Environment.NewLine
                + "Subject: " + strSubject + Environment.NewLine + Environment.NewLine + strBody);
        }
    }
}
