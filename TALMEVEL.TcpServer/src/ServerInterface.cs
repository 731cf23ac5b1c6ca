using System.Collections.Generic;
using System.Net.Sockets;
using TALMEVEL.Worker.Global;
using TALMEVEL.Worker.Main;
// Worker.Global, Worker.Main and CAPI each have an IclsMain; the server works with the main worker.
using IclsMain = TALMEVEL.Worker.Main.IclsMain;

namespace TALMEVEL.TcpServer
{
    public interface ServerInterface
    {
        void setConnectionData(Socket socket);
        void newMessage(string Message);

        //mögliche methoden für Callbacks
        void closeConnection();

        void Receive(byte[] data);

        IclsMain FoxWorkerMain { get; set; }

        List<ComPackage> WorkList { get; set; }
    }
}
