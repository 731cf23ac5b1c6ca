/*
 * Wraps a reply buffer from the TCP client. A non-null buffer counts as success and is decoded as
 * UTF-8, while null counts as failure with the text "ERROR".
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace TALMEVEL.ShellContextMenu
{
    public class SendResult
    {
        private bool _successfull { get; set; }

        public bool Successfull
        {
            get
            {
                return _successfull;
            }
        }

        public byte[] ReceiveBytes { get; set; }

        private string _receiveMessage { get; set; }

        public string ReceiveMessage
        {
            get
            {
                return _receiveMessage;
            }
        }

        /// <summary>
        /// Produces the same failure state as a null buffer, but with an empty message instead of
        /// "ERROR".
        /// </summary>
        public SendResult()
        {
            _successfull = false;
            _receiveMessage = string.Empty;
        }

        /// <summary>
        /// receive() returns null on timeout or error, which lands in the else branch. If anything
        /// here throws, a dialog is shown, Successfull stays false and ReceiveMessage may be left
        /// null.
        /// </summary>
        public SendResult(byte[] buffer)
        {
            try
            {
                if (buffer != null)
                {
                    _successfull = true;
                    _receiveMessage = Encoding.UTF8.GetString(buffer);
                    ReceiveBytes = buffer;
                }
                else
                {
                    _successfull = false;
                    _receiveMessage = "ERROR";
                    ReceiveBytes = Encoding.UTF8.GetBytes("ERROR");
                }
            }
            catch (Exception exc)
            {
                string _message = exc.Message;

                if (exc.InnerException != null && !String.IsNullOrEmpty(exc.InnerException.Message))
                {
                    _message += "\n\n" + exc.InnerException.Message;
                }

                MessageBox.Show(_message, "TALMEVEL.sync ShellContextMenu");
            }
        }

    }


}
