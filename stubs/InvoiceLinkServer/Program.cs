// Stand-in for the invoice services whose links the Email Link Extractor reads (Xero, MYOB, Invoice Simple, Attaché,
// SquareUp): their HTTPS sites, kept as files, reached through a web proxy on 127.0.0.1. A CONNECT to host:443 for a
// host that has a folder is answered with TLS (the given certificate), and GET /path?query is answered with the file
// <sites-folder>/<host>/<path?query> as sent (404 when there is none).
// Usage: InvoiceLinkServer <port> <sites-folder> <certificate.pem> <key.pem>
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace InvoiceLinkServer
{
    static class Program
    {
        static string _sites;
        static X509Certificate2 _certificate;

        static int Main(string[] args)
        {
            if (args.Length != 4 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: InvoiceLinkServer <port> <sites-folder> <certificate.pem> <key.pem>");
                return 2;
            }

            _sites = Path.GetFullPath(args[1]);
            _certificate = X509Certificate2.CreateFromPemFile(args[2], args[3]);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"Invoice link stand-in: proxy http://127.0.0.1:{port} for the sites in {_sites}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                Task.Run(() => Serve(client));
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    string[] request = ReadRequestLine(stream).Split(' ');
                    string host = request[1].Split(':')[0];
                    if (request[0] != "CONNECT" || !Directory.Exists(Path.Combine(_sites, host)))
                    {
                        Console.WriteLine($"{request[0]} {request[1]}: 502");
                        Write(stream, "HTTP/1.1 502 Bad Gateway\r\nContent-Length: 0\r\nConnection: close\r\n\r\n", null);
                        return;
                    }

                    Write(stream, "HTTP/1.1 200 Connection established\r\n\r\n", null);
                    using (var tls = new SslStream(stream))
                    {
                        tls.AuthenticateAsServer(_certificate);
                        string target = ReadRequestLine(tls).Split(' ')[1];
                        string file = Path.Combine(_sites, host, target.TrimStart('/'));
                        byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : Encoding.UTF8.GetBytes("Not found");
                        string status = File.Exists(file) ? "200 OK" : "404 Not Found";
                        string type = Encoding.ASCII.GetString(body, 0, Math.Min(4, body.Length)) == "%PDF" ? "application/pdf" : "text/html; charset=utf-8";
                        Console.WriteLine($"GET https://{host}{target}: {status}");
                        Write(tls, $"HTTP/1.1 {status}\r\nContent-Type: {type}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n", body);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Connection failed: " + ex.Message);
                }
            }
        }

        /// <summary>The first line of a request head, read byte by byte to its end so that nothing after it is taken from the stream.</summary>
        static string ReadRequestLine(Stream stream)
        {
            var head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int next = stream.ReadByte();
                if (next < 0)
                    throw new IOException("The connection closed before the request ended.");
                head.Append((char)next);
            }
            return head.ToString().Split("\r\n")[0];
        }

        static void Write(Stream stream, string head, byte[] body)
        {
            stream.Write(Encoding.ASCII.GetBytes(head));
            if (body != null)
                stream.Write(body);
            stream.Flush();
        }
    }
}
