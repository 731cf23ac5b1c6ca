/*
 * Accepts TCP connections on the loopback interface on a background thread and hands each socket
 * to a ServerInstance, together with a new instance of the handler type given to the constructor
 * and the main worker. The constructor checks that the handler type implements ServerInterface,
 * routes status messages to the log and starts the listener thread. Every ServerInstance receives
 * the same work list by reference. Dispose aborts the listener thread and then each client's
 * thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Worker.Global;
using TALMEVEL.Worker.Main;
// Worker.Global, Worker.Main and CAPI each have an IclsMain; the server works with the main worker.
using IclsMain = TALMEVEL.Worker.Main.IclsMain;
using log4net;

namespace TALMEVEL.TcpServer
{
    public class Server
    {
        /// <summary>
        /// The logger is named after the declaring type, Server.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private IclsMain _foxWorkerMain;
        /// <summary>
        /// This one list is passed by ref to every ServerInstance the listener creates, so all
        /// connections share it.
        /// </summary>
        private List<ComPackage> _workList = new List<ComPackage>();

        /// <summary>
        /// Its messageEvents go to the log through Server_MessageEvents, and its CurrentConnections
        /// counter bounds the accept loop.
        /// </summary>
        public ServerStatus status = new ServerStatus();
        // The port the TCPServer setting names (default 2604); the context menu (031) reads the same setting.
        public static int serverListenPort => int.Parse(TALMEVEL.XMLConfig.TCPServer.Instance.ConfSectionDic["TCPServer"].GetSettingValue("Port", "2604"));
        /// <summary>
        /// This value is also the initial capacity of Clients.
        /// </summary>
        public const int maxServerConnections = 100;
        /// <summary>
        /// The wait in milliseconds between checks for a pending connection.
        /// </summary>
        public const int sleepTime = 200;
        public const int TimeOut = 2000;
        /// <summary>
        /// IPAddress.Loopback binds only the local loopback interface.
        /// </summary>
        public System.Net.IPAddress ipAddress = System.Net.IPAddress.Loopback;

        private Thread mainThread;
        private Type serverClass;
        /// <summary>
        /// Holds ServerInstance objects, which Dispose casts back to reach their threads.
        /// </summary>
        ArrayList Clients = new ArrayList(maxServerConnections);

        /// <summary>
        /// Start the Server
        /// </summary>
        /// <param name="serverClass">Type of the class that implement the interface 'ServerInterFace' </param>
        public Server(Type serverClass, IclsMain foxWorkerMain)
        {
            log.Info("Create TCP Server ");
            
            _foxWorkerMain = foxWorkerMain;
            //Check if the server Type implement the Interface
            Type serverInterface = typeof(ServerInterface);
            // The handler is subscribed before the thread starts, so the first "Listening" message
            // already reaches the log.
            status.messageEvents += new MessageEvent(Server_MessageEvents);
            Type[] interfaces = serverClass.GetInterfaces();
            bool isInterface = false;
            foreach (Type t in interfaces)
            {
                // Interfaces are matched by their full type name as a string. If no interface
                // matches, the serverClass field keeps its default of null.
                if (serverInterface.ToString() == t.ToString())
                {
                    isInterface = true;
                }
            }
            if (isInterface)
            {
                this.serverClass = serverClass;
            }
            mainThread = new Thread(new ThreadStart(mainListener));
            // The listener thread takes over the caller's culture and UI culture.
            mainThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            mainThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            log.Info("Start listening thread ");
            mainThread.Start();
        }

        void Server_MessageEvents(string Message)
        {
            log.Info(Message);
        }
 
        /// <summary>
        /// Main loop to receive new Client connections 
        /// </summary>
        void mainListener()
        {
            log.Info($"Start TCP listener on Port {serverListenPort}");
            TcpListener Listener = new TcpListener(ipAddress, serverListenPort);
            status.newMessage("Listening on port " + serverListenPort + "...");

            try
            {
                Listener.Start();
                // The loop runs while the counter is at most 100. Each accepted socket raises it
                // by one, and once it passes 100 the loop exits and finally stops the listener.
                while (status.CurrentConnections <= maxServerConnections)
                {
                    // AcceptSocket is only called once Pending reports a waiting request. Until
                    // then the thread sleeps 200 ms between checks.
                    while (!Listener.Pending())
                    {
                        Thread.Sleep(sleepTime);
                    }

                    Socket ConnectionRequest = Listener.AcceptSocket();
                    if (ConnectionRequest != null)
                    {
                        status.CurrentConnections++;
                        try
                        {
                            status.newMessage( $"Neue Client-Verbindung: {ConnectionRequest.RemoteEndPoint}:{((IPEndPoint) ConnectionRequest.LocalEndPoint).Port} (IP:Port)");
                        }
                        catch (SocketException ex)
                        {
                            // A client that reset the connection before it was served is let go,
                            // and listening goes on.
                            status.newMessage(ex.Message);
                            ConnectionRequest.Close();
                            continue;
                        }
                 
                        // A fresh handler is built for each connection through the type's
                        // parameterless constructor.
                        var serverPackage = (ServerInterface)Activator.CreateInstance(serverClass);
                        serverPackage.setConnectionData(ConnectionRequest);
                        
                        ServerInstance server = new ServerInstance(ConnectionRequest, serverPackage, _foxWorkerMain, ref _workList);
                        // The instance is kept here so that Dispose can later abort its
                        // serverThread.
                        Clients.Add(server);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Dispose triggers this path by aborting mainThread.
                status.newMessage("Server wird beendet");
            }
            catch (Exception ex)
            {
                // Any other error is shown in a dialog and ends the accept loop.
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
                status.newMessage("Fehler bei Verbindungserkennung");
            }
            finally
            {
                // The listener is stopped on every exit path: a normal loop end, an abort or an
                // error.
                Listener.Stop();
            }
        }
        
        /// <summary>
        /// Dispose of the Server and stop all Connections
        /// </summary>
        public void Dispose()
        {
            if (mainThread != null)
            {
                mainThread.Abort();
            }
            if (Clients.Count > 0)
            {
                // Iterating backwards means RemoveAt never shifts an entry that has not been
                // visited yet.
                for (int i = Clients.Count - 1; i >= 0; i--)
                {
                    ((ServerInstance)Clients[i]).serverThread.Abort();
                    Clients.RemoveAt(i);
                }
            }
        }
 
        ~Server()
        {
            // Runs the same shutdown when the object is finalized.
            Dispose();
        }
    }
}
