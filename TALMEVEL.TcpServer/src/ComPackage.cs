using System;
using System.Linq;
using System.Reflection;
using System.Text;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Localization;
using TALMEVEL.Worker.Global;
using log4net;
using TALMEVEL.Worker.Main;
// Worker.Global, Worker.Main and CAPI each have an IclsMain; the server works with the main worker.
using IclsMain = TALMEVEL.Worker.Main.IclsMain;

namespace TALMEVEL.TcpServer
{
    public class ComPackage
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private IclsMain _foxWorkerMain;
        private byte[] receive;

        public ComPackage(IclsMain foxWorkerMain)
        {
            ReceiveKey = string.Empty;
            ReceiveValue = string.Empty;
            _foxWorkerMain = foxWorkerMain;
        }

        public ComPackage(IclsMain foxWorkerMain, byte[] receiveData)
        {
            ReceiveKey = string.Empty;
            ReceiveValue = string.Empty;
            _foxWorkerMain = foxWorkerMain;
            Receive = receiveData;
        }


        /// <summary>
        ///     write the receive data member and fill the now readonly properties ...
        /// </summary>
        public byte[] Receive
        {
            get { return receive; }
            set
            {
                receive = value;
                ReceiveText = getTextFromReceive(value);

                var myData = splitReceiveText(ReceiveText);
                if (myData.Length > 0)
                    ReceiveKey = myData[0].ToLower();
                if (myData.Length > 1)
                    ReceiveValue = myData[1];

                setAnswer();
            }
        }

        /// <summary>
        ///     the data received from the socket converted to text by decoding with utf8
        /// </summary>
        public string ReceiveText { get; private set; }

        /// <summary>
        ///     the key part of the received text, splittet by @|@
        /// </summary>
        public string ReceiveKey { get; private set; }

        /// <summary>
        ///     the value part of the received text, splittet by @|@
        /// </summary>
        public string ReceiveValue { get; private set; }

        /// <summary>
        ///     the answer as text to return as readable answer to the sender (mostly ok)
        /// </summary>
        public string SendText { get; private set; }

        /// <summary>
        ///     the answer to return to to the Sender in Bytes
        /// </summary>
        public byte[] Answer { get; private set; }

        /// <summary>
        ///     converting the SendText into data bytes to return to the sender
        /// </summary>
        private byte[] getBytesFromSenderText(string senderText)
        {
            log.Debug(string.Format("getBytesFromSenderText({0})", senderText));

            var myBytes = new byte[0];
            try
            {
                myBytes = Encoding.UTF8.GetBytes(senderText);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }

            log.Debug(string.Format("getBytesFromSenderText() --> Return: Bytes.Count = {0}", myBytes.Count()));
            return myBytes;
        }

        /// <summary>
        ///     creates the SendText and the Answer properties depending on the ReceiveKey
        /// </summary>
        private void setAnswer()
        {
            log.Debug(string.Format("setAnswer({0})", ReceiveKey));

            try
            {
                switch (ReceiveKey)
                {
                    case "getisalive":
                        SendText = "is alive";
                        break;
                    case "getlangid":
                        SendText = DALSAVELLanguage.LangId;
                        break;
                    case "getrootfolder":
                        SendText = _foxWorkerMain.FoxWorkerGlobal.RootFolder;
                        break;
                    case "index":
                        SendText = "ok";
                        break;
                    case "acl":
                        SendText = "ok";
                        break;
                    case "folder-acl":
                        SendText = "ok";
                        break;
                    case "folder-audit":
                        SendText = "ok";
                        break;
                    case "publish":
                        SendText = "ok";
                        break;
                    case "audit":
                        SendText = "ok";
                        break;
                    case "upload":
                        SendText = "ok";
                        break;
                }

                Answer = getBytesFromSenderText(SendText);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }

            log.Debug(string.Format("setAnswer() --> Return: {0}", SendText));
        }

        /// <summary>
        ///     splitting the receiveText with the divider @|@
        /// </summary>
        /// <param name="receiveText">the received text to split</param>
        /// <returns>splitted text</returns>
        private string[] splitReceiveText(string receiveText)
        {
            log.Debug(string.Format("splitReceiveText({0})", receiveText));

            var mySplit = new string[0];
            try
            {
                if (string.IsNullOrEmpty(receiveText))
                {
                    log.Debug("splitReceiveText() --> receiveTest is NullOrEmpty");
                    return mySplit;
                }
                mySplit = receiveText.Split(new[] {"@|@"}, StringSplitOptions.None);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }

            log.Debug(string.Format("splitReceiveText() --> Return: Split.Count = {0}", mySplit.Count()));
            return mySplit;
        }

        /// <summary>
        ///     converts the received data bytes into text with Encoding.UTF8
        /// </summary>
        /// <param name="data">the received data</param>
        /// <returns>the converted text</returns>
        private string getTextFromReceive(byte[] data)
        {
            var retText = string.Empty;

            log.Debug(string.Format("getTextFromReceive({0} bytes received)", data.Length));
            try
            {
                retText = Encoding.UTF8.GetString(data);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            }

            log.Debug(string.Format("getTextFromReceive() --> Return: {0}", retText));
            return retText;
        }
    }
}
