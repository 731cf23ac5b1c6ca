using System.Collections.Generic;
using System.Net.Sockets;
using TALMEVEL.Worker.Global;
using TALMEVEL.Worker.Main;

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
