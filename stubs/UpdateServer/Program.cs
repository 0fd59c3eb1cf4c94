// Stand-in for the vendor's update server: a small HTTP server on 127.0.0.1 that answers every
// GET (the program reaches it as its proxy, through http_proxy) with a PAD file naming the
// version and download URL given at start, released today. An https request comes as a CONNECT
// tunnel, in which the stand-in speaks TLS as the vendor's server, with the certificate that
// build.sh makes beside it (UpdateServer.pfx; the client must trust UpdateServer.crt).
// Usage: mono UpdateServer.exe <port> <version> <url>
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace UpdateServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            DateTime today = DateTime.Today;
            byte[] pad = Encoding.UTF8.GetBytes(string.Format(
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n<XML_DIZ_INFO>\r\n" +
                "  <Program_Info>\r\n    <Program_Version>{0}</Program_Version>\r\n" +
                "    <Program_Release_Month>{1:00}</Program_Release_Month>\r\n" +
                "    <Program_Release_Day>{2:00}</Program_Release_Day>\r\n" +
                "    <Program_Release_Year>{3}</Program_Release_Year>\r\n  </Program_Info>\r\n" +
                "  <Web_Info>\r\n    <Application_URLs>\r\n      <Application_Info_URL>{4}</Application_Info_URL>\r\n" +
                "    </Application_URLs>\r\n  </Web_Info>\r\n</XML_DIZ_INFO>\r\n",
                SecurityElement.Escape(args[1]), today.Month, today.Day, today.Year, SecurityElement.Escape(args[2])));

            X509Certificate2 certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer.pfx"), "");
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Update server on 127.0.0.1:{0}, version {1}", port, args[1]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        client.ReceiveTimeout = 5000;
                        Stream stream = client.GetStream();
                        // "GET http://host/path HTTP/1.1" through a proxy, "GET /path HTTP/1.1" directly,
                        // "CONNECT host:443 HTTP/1.1" for https, then "GET /path HTTP/1.1" inside.
                        string request = ReadRequest(stream);
                        if (request.StartsWith("CONNECT "))
                        {
                            byte[] established = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                            stream.Write(established, 0, established.Length);
                            SslStream tls = new SslStream(stream);
                            tls.AuthenticateAsServer(certificate);
                            stream = tls;
                            request = ReadRequest(stream);
                        }
                        bool get = request.StartsWith("GET ");
                        byte[] body = get ? pad : new byte[0];
                        byte[] head = Encoding.ASCII.GetBytes(string.Format(
                            "HTTP/1.1 {0}\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n",
                            get ? "200 OK" : "405 Method Not Allowed", body.Length));
                        stream.Write(head, 0, head.Length);
                        stream.Write(body, 0, body.Length);
                        Console.WriteLine("{0} -> {1}", request, get ? 200 : 405);
                    }
                    catch (IOException)
                    {
                    }
                    catch (AuthenticationException e)
                    {
                        Console.WriteLine("TLS refused: {0}", e.Message);
                    }
                }
            }
        }

        // The request line; the headers after it are read and dropped. Byte by byte, so nothing
        // past the blank line (the TLS handshake after a CONNECT) is taken from the stream.
        private static string ReadRequest(Stream stream)
        {
            string request = null;
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b != '\n')
                {
                    if (b != '\r')
                        line.Append((char)b);
                    continue;
                }
                if (line.Length == 0)
                    break;
                request = request ?? line.ToString();
                line.Clear();
            }
            return request ?? "";
        }
    }
}
