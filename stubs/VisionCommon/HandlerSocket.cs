// Stand-in for the VisionCommon library's handler socket (SynServerComm): a small real TCP server.
// StartListen binds to the address that the environment variable IPK_HANDLER_ADDRESS names
// (default 127.0.0.1) on the port in portStr and accepts clients in a background thread. The
// handler is the client that connected last: SocketVision5 and SocketVision30 are both that client
// (the module answers as station 05 or, standalone, as station 30, over the one handler link).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VisionCommon
{
    public partial class SynServerComm
    {
        public string portStr;
        public Socket SocketVision5;
        public Socket SocketVision30;

        private TcpListener listener;
        private readonly List<Socket> clients = new List<Socket>();

        public void StartListen()
        {
            string address = Environment.GetEnvironmentVariable("IPK_HANDLER_ADDRESS") ?? "127.0.0.1";
            listener = new TcpListener(IPAddress.Parse(address), int.Parse(portStr));
            listener.Start();
            Thread accept = new Thread(AcceptClients) { IsBackground = true };
            accept.Start(listener);
        }

        private void AcceptClients(object state)
        {
            TcpListener server = (TcpListener)state;
            try
            {
                while (true)
                {
                    Socket client = server.AcceptSocket();
                    lock (clients) clients.Add(client);
                    SocketVision5 = SocketVision30 = client;
                }
            }
            catch (SocketException) { }      // the listener was stopped
            catch (ObjectDisposedException) { }
        }

        // Writes the message (ASCII) to the given client; with no client connected it goes nowhere.
        public void SendMsg(string message, Socket socket)
        {
            socket?.Send(Encoding.ASCII.GetBytes(message));
        }

        public void CloseSockets()
        {
            listener?.Stop();
            lock (clients)
            {
                foreach (Socket client in clients) client.Close();
                clients.Clear();
            }
            SocketVision5 = SocketVision30 = null;
        }
    }
}
