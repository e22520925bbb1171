/*
 * Wraps TcpClient to expose its underlying socket and its local IP address.
 */
using System.Net;
using System.Net.Sockets;

namespace Bribevik.xfnlnet
{	
    public class xfTcpClient : TcpClient
    {
        public xfTcpClient() : base()
        {
        }
        public xfTcpClient(IPEndPoint endPt) : base(endPt)
        {
        }
        public xfTcpClient(string host, int port) : base(host, port)
        {
        }
        public Socket GetSocket()
        {
            return Client;
        }
        /// <summary>
        /// Returns the local address, not the remote one; the socket must be bound or connected for
        /// LocalEndPoint to be set.
        /// </summary>
        public IPAddress GetIPAddress()
        {
		    Socket sock = Client;
		    IPEndPoint ep = (IPEndPoint)sock.LocalEndPoint;
		    IPAddress ip = ep.Address;
		    return ip;
        }
    }
}
