/*
 * Blocking TCP client for one request and reply. The constructor connects, send writes a byte
 * array, receive polls the socket until the reply stops arriving or a timeout passes, and close
 * sends "quit" and releases the socket. A receiving flag makes send and close do nothing while
 * receive is running. A failure in send nulls the socket, after which send and close return
 * without effect.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TALMEVEL.ShellContextMenu
{
    public class TcpSocketClient
    {
        private Socket socket;
        private bool receiving = false;

        // default stuff

        private int SleepTime = 100;
        /// <summary>
        /// Together with SleepTime, this bounds receive to 5000 / 100 = 50 polling rounds, about
        /// five seconds without data.
        /// </summary>
        private int TimeOut = 5000;
        private int BufferSize = 10240;

        public TcpSocketClient(string Address, int port)
        {
            try
            {
                IPEndPoint ipEnd = new IPEndPoint(Dns.GetHostEntry(Address).AddressList[0], port);

                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(IPAddress.Parse(Address), port);
            }
            catch (System.Security.SecurityException se)
            {
                throw new Exception("Fehler beim Herstellen der Verbindung zum Server, evtl. verursacht durch eine Firewall oder ähnliche Schutzmechanismen", se);
            }
            catch (Exception e)
            {
                throw new Exception("Fehler beim Herstellen der Verbindung zum Server", e);
            }
        }

        public void newMessage(string message)
        {
        }

        /// <summary>
        /// Returns the byte count the socket accepted. It returns 0 when there is no data, no
        /// socket, a receive in progress or an error, and an error also closes and drops the
        /// socket.
        /// </summary>
        public int send(byte[] data)
        {
            if (this.socket == null) return 0;
            if (data == null) return 0;
            if (data.Length <= 0) return 0;

            if (receiving == true) return 0;

            try
            {
                return this.socket.Send(data);
            }
            catch (SocketException se)
            {
                this.newMessage(se.Message);
                this.socket.Close();
                this.socket = null;

                return 0;
            }
            catch (ObjectDisposedException ode)
            {
                newMessage(ode.Message);

                this.socket.Close();
                this.socket = null;

                return 0;
            }
            catch (Exception e)
            {
                newMessage(e.Message);

                this.socket.Close();
                this.socket = null;

                return 0;
            }
        }

        public void close()
        {
            if (receiving == true) return;
            if (this.socket == null) return;

            // The "quit" text goes out before the socket closes. send may null the socket on
            // error, hence the second null check.
            send(System.Text.Encoding.ASCII.GetBytes("quit"));
            if (this.socket != null) this.socket.Close();
            this.socket = null;
        }


        public byte[] receive()
        {
            try
            {
                int count = 0;
                receiving = true;

                byte[] _buffer = new byte[this.BufferSize];
                MemoryStream _ms = new MemoryStream();


                while (true)
                {
                    while (this.socket.Available > 0)
                    {
                        int _available = this.socket.Receive(_buffer, _buffer.Length, SocketFlags.None);

                        if (_available > 0)
                        {
                            _ms.Write(_buffer, 0, _available);
                        }
                    }

                    Thread.Sleep(this.SleepTime);

                    // The reply counts as complete once something was read and no more bytes
                    // arrived during the 100 ms pause. A reply split by a longer gap is returned
                    // in part.
                    if (_ms.Length > 0 && this.socket.Available == 0)
                    {
                        this.receiving = false;
                        return _ms.ToArray();
                    }

                    count++;

                    if (count >= (this.TimeOut / this.SleepTime))
                    {
                        this.receiving = false;
                        return null;
                    }
                }
            }
            catch
            {
                this.receiving = false;
                return null;
            }
        }
    }
}
