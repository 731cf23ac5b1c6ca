using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace TALMEVEL.Helper.Mail
{
    /// <summary>
    /// Opens the mail client's compose window with recipients, subject, body and attachments:
    /// Simple MAPI (MAPISendMail) on Windows; on a Unix host (Mono) the desktop's xdg-email.
    /// </summary>
    public class MAPI
    {
        private readonly List<string> _recipientsTo = new List<string>();
        private readonly List<string> _attachments = new List<string>();

        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;
        private const int MAPI_TO = 1;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position = -1;
            public string path;
            public string name;
            public IntPtr type;
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr sess, IntPtr hwnd, MapiMessage message, int flg, int rsv);

        public void AddRecipientTo(string email)
        {
            _recipientsTo.Add(email);
        }

        public void AddAttachment(string strAttachmentFileName)
        {
            _attachments.Add(strAttachmentFileName);
        }

        public int SendMailPopup(string strSubject, string strBody)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                var args = new List<string> { "--subject", strSubject, "--body", strBody };
                _attachments.ForEach(a => args.AddRange(new[] { "--attach", a }));
                args.AddRange(_recipientsTo);
                using (Process p = Process.Start(new ProcessStartInfo("xdg-email", string.Join(" ", args.Select(a => "\"" + a.Replace("\"", "\\\"") + "\""))) { UseShellExecute = false }))
                {
                    p.WaitForExit();
                    return p.ExitCode;
                }
            }
            MapiMessage msg = new MapiMessage { subject = strSubject, noteText = strBody };
            msg.recips = ToArray(_recipientsTo.Select(r => new MapiRecipDesc { recipClass = MAPI_TO, name = r, address = "SMTP:" + r }).ToList(), out msg.recipCount);
            msg.files = ToArray(_attachments.Select(a => new MapiFileDesc { path = a, name = System.IO.Path.GetFileName(a) }).ToList(), out msg.fileCount);
            try
            {
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, msg, MAPI_DIALOG | MAPI_LOGON_UI, 0);
            }
            finally
            {
                Free<MapiRecipDesc>(msg.recips, msg.recipCount);
                Free<MapiFileDesc>(msg.files, msg.fileCount);
            }
        }

        private static IntPtr ToArray<T>(List<T> items, out int count)
        {
            count = items.Count;
            if (count == 0)
                return IntPtr.Zero;
            int size = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocHGlobal(size * count);
            for (int i = 0; i < count; i++)
                Marshal.StructureToPtr(items[i], ptr + i * size, false);
            return ptr;
        }

        private static void Free<T>(IntPtr ptr, int count)
        {
            if (ptr == IntPtr.Zero)
                return;
            int size = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < count; i++)
                Marshal.DestroyStructure(ptr + i * size, typeof(T));
            Marshal.FreeHGlobal(ptr);
        }
    }
}
