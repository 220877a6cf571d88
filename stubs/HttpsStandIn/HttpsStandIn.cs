// The HTTPS side the service stand-ins share (TaxAuthorityStandIn, EmoStandIn): a server on
// 127.0.0.1 that asks each client for its certificate, reads one request (the head and a body of
// Content-Length bytes) per connection and writes the answer the stand-in computes.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace StandIns
{
    internal delegate string Answer(string path, string body, X509Certificate2 clientCertificate, out int status);

    internal static class HttpsStandIn
    {
        /// <summary>Serves until the process ends.</summary>
        internal static void Serve(string name, int port, X509Certificate2 serverCertificate, string contentType, Answer answer)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine(name + " listening on https://127.0.0.1:" + port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                Task.Run(() => Serve(client, serverCertificate, contentType, answer));
            }
        }

        private static void Serve(TcpClient client, X509Certificate2 serverCertificate, string contentType, Answer answer)
        {
            try
            {
                using (client)
                using (var ssl = new SslStream(client.GetStream(), false, (sender, certificate, chain, errors) => certificate != null))
                {
                    ssl.AuthenticateAsServer(serverCertificate, true, SslProtocols.Tls12, false);
                    string path;
                    string body = ReadRequest(ssl, out path);
                    int status;
                    var bytes = Encoding.UTF8.GetBytes(answer(path, body, new X509Certificate2(ssl.RemoteCertificate), out status));
                    // Any status other than 200 gets the reason phrase "Error", so 404 goes out as
                    // "404 Error" and 500 as "500 Error".
                    var head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + (status == 200 ? " OK" : " Error") + "\r\nContent-Type: " + contentType
                        + "\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
                    ssl.Write(head);
                    ssl.Write(bytes);
                    ssl.Flush();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Connection failed: " + e.Message);
            }
        }

        /// <summary>
        /// Only a body sized by Content-Length is read, and one request per connection; a chunked
        /// body, which HTTP/1.1 allows, is not decoded, and a request without that header gets an
        /// empty body.
        /// </summary>
        private static string ReadRequest(Stream stream, out string path)
        {
            var head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    throw new IOException("Connection closed in the request head");
                }
                head.Append((char)b);
            }
            var lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);
            path = lines[0].Split(' ')[1];
            int length = 0;
            foreach (var line in lines)
            {
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                {
                    length = int.Parse(line.Substring(15).Trim());
                }
            }
            var body = new byte[length];
            for (int read = 0; read < length;)
            {
                read += stream.Read(body, read, length - read);
            }
            return Encoding.UTF8.GetString(body);
        }
    }
}
