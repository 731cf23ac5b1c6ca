/*
 * Helpers that talk to the local process over TCP with UTF-8 messages of the form "key@|@value".
 * Both exchange helpers first check that a process named TALMEVEL.sync or TALMEVEL.sync.vshost is
 * running. They then open a TcpSocketClient, send, wrap the reply in a SendResult and close.
 * getLangId stays silent and returns an empty string on any failure, whereas getResult reports
 * failures in message boxes.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using TALMEVEL.Localization;
using TALMEVEL.XMLConfig;

namespace TALMEVEL.ShellContextMenu.Util
{
    public class Util
    {
        /// <summary>
        /// The tray program's command port: the TCPServer setting Port (its config form's), by default 2604.
        /// </summary>
        public static int getServerPort()
        {
            // Load runs on every call, so each new menu instance reads the configuration again
            // before the port is parsed.
            TCPServer.Instance.Load();
            return int.Parse(TCPServer.Instance.ConfSectionDic["TCPServer"].GetSettingValue("Port"));
        }

        public static string getLangId(string serverAddress, int serverPort, out bool serverEnabled)
        {
            string _returnLang = string.Empty;
            serverEnabled = false;

            try
            {
                if (Process.GetProcessesByName("TALMEVEL.sync").Length == 0 && Process.GetProcessesByName("TALMEVEL.sync.vshost").Length == 0)
                {
                    return _returnLang;
                }

                // The value part is just the current time, and the reply text itself is taken as
                // the language id.
                string _sendMessage = string.Format("{0}@|@{1}", "GetLangId", DateTime.Now);
                byte[] _sendBuffer = Encoding.UTF8.GetBytes(_sendMessage);

                var _client = new TcpSocketClient(serverAddress, serverPort);
                _client.send(_sendBuffer);
                SendResult _result = new SendResult(_client.receive());
                _client.close();

                // A failed or empty reply leaves the empty string, which the menu constructors
                // treat as the server being unavailable.
                if (_result.Successfull && !String.IsNullOrEmpty(_result.ReceiveMessage))
                {
                    _returnLang = _result.ReceiveMessage;
                }
            }
            catch (Exception ex)
            {
                // On failure the language stays empty, so the caller treats the app as unreachable.
                serverEnabled = false;
            }
            return _returnLang;
        }

        public static string getResult(string serverAddress, int serverPort, string sendKey, out bool serverEnabled, string sendValue = "")
        {
            string _returnString = string.Empty;
            serverEnabled = false;

            try
            {
                if (Process.GetProcessesByName("TALMEVEL.sync").Length == 0 && Process.GetProcessesByName("TALMEVEL.sync.vshost").Length == 0)
                {
                    // Shows the localized not-running text, with its literal "\n" sequences turned
                    // into real line breaks.
                    MessageBox.Show(DALSAVELLanguage.getString("DALSAVELShellContextMenuMainMsgDlg002").Replace("\\n", Environment.NewLine), "TALMEVEL.sync ShellContextMenu");

                    return _returnString;
                }

                if (String.IsNullOrEmpty(sendKey))
                    return _returnString;

                // For a menu click this gives, for example, "ACL@|@C:\docs\a.txt". An empty
                // sendKey has already returned above without opening a connection.
                string _sendMessage = string.Format("{0}@|@{1}", sendKey, sendValue);
                byte[] _sendBuffer = Encoding.UTF8.GetBytes(_sendMessage);

                var _client = new TcpSocketClient(serverAddress, serverPort);
                _client.send(_sendBuffer);
                SendResult _result = new SendResult(_client.receive());
                _client.close();

                if (!_result.Successfull)
                {
                    // Covers a null reply from receive, that is, a timeout or read error. The
                    // localized text is formatted with the port number.
                    MessageBox.Show(String.Format(DALSAVELLanguage.getString("DALSAVELShellContextMenuMainMsgDlg001"), serverPort), "TALMEVEL.sync ShellContextMenu");
                    return _returnString;
                }

                if (String.IsNullOrEmpty(_result.ReceiveMessage))
                {
                    return _returnString;
                }

                _returnString = _result.ReceiveMessage;
            }
            catch (Exception soEx) when (soEx.InnerException is SocketException)
            {
                // TcpSocketClient wraps connection errors, so a refused connection arrives here as
                // an Exception whose InnerException is the SocketException.
                MessageBox.Show(String.Format(DALSAVELLanguage.getString("DALSAVELShellContextMenuMainMsgDlg001"), serverPort), "TALMEVEL.sync ShellContextMenu");
            }
            catch (Exception ex)
            {
                string _message = ex.Message;

                if (ex.InnerException != null && !String.IsNullOrEmpty(ex.InnerException.Message))
                {
                    _message += Environment.NewLine + Environment.NewLine + ex.InnerException.Message;
                }

                MessageBox.Show(_message, "TALMEVEL.sync ShellContextMenu");
            }

            return _returnString;
        }
    }
}
