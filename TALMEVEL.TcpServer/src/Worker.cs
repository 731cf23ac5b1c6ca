using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Localization;
using TALMEVEL.Worker.Global;
using log4net;
using TALMEVEL.Worker.Main;
// Worker.Global, Worker.Main and CAPI each have an IclsMain; the server works with the main worker.
using IclsMain = TALMEVEL.Worker.Main.IclsMain;

namespace TALMEVEL.TcpServer
{
    public class Worker : ServerInterface
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private IclsMain _foxWorkerMain;
        private List<ComPackage> _workList { get; set; }
        private Socket socket;



        /// <summary>
        ///     holds an instance of the main worker logic class
        /// </summary>
        public IclsMain FoxWorkerMain
        {
            get { return _foxWorkerMain; }
            set { _foxWorkerMain = value; }
        }

        /// <summary>
        ///     a list of ComPackage objects to work down if idle
        /// </summary>
        public List<ComPackage> WorkList
        {
            get { return _workList; }
            set { _workList = value; }
        }


        public void setConnectionData(Socket socket)
        {
            log.Info("Set Connection");
            this.socket = socket;
        }

        /// <summary>
        ///     schreibt die Nachricht ins Log
        /// </summary>
        public void newMessage(string Message)
        {
            log.Info(Message);
        }

        /// <summary>
        ///     Verbindung beenden
        /// </summary>
        public void closeConnection()
        {
        }


        /// <summary>
        ///     writes a value about bytes to the sender
        /// </summary>
        /// <param name="data">byte stream to write</param>
        public void Receive(byte[] data)
        {
            try
            {
                log.Debug(string.Format("Receive() - {0} bytes received", data.Length));

                var comPackage = new ComPackage(FoxWorkerMain, data);
                var i = socket.Send(comPackage.Answer);
                if (!string.IsNullOrEmpty(comPackage.SendText) && comPackage.SendText == "ok")
                    _workList.Add(comPackage);

                log.Debug(string.Format("Receive() --> Answer: {1} // {0} bytes returned to sender", comPackage.Answer, i));
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "");
            } 
        }
    }
}
