/*
 * Relays status text to subscribers: newMessage raises messageEvents only when a handler is
 * attached; CurrentConnections holds a connection count.
 */
namespace TALMEVEL.TcpServer
{
    //Statusanzeige
    public delegate void MessageEvent(string Message);

    public class ServerStatus
    {
        //Events für Statusanzeige
        public event MessageEvent messageEvents;

        // Verbindungsanzahl 
        public int CurrentConnections;

        public void newMessage(string Message)
        {
            if (messageEvents != null)
                messageEvents(Message);
        }
    }
}
