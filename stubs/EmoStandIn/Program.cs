// Stand-in for the health-data service's package upload (PaketnaOddajaWS), which can't be had
// here: a console HTTPS SOAP 1.1 server on 127.0.0.1 that requires a client certificate and
// answers oddajPaket(oznakaObrazca, bpiIzvajalca, data). It checks the request (form mark like
// KR-2022-00077, an 8-digit provider number, at least one record; records are the data's
// non-empty lines) and answers with a new package id, the form mark, the record count and the
// status, or with a SOAP fault naming what is wrong.
// Usage: EmoStandIn.exe PORT SERVER.pfx PASSWORD
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace EmoStandIn
{
    public static class Program
    {
        private const string Ns = "http://emo.paketnaoddaja.ws/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static X509Certificate2 serverCertificate;

        public static void Main(string[] args)
        {
            serverCertificate = new X509Certificate2(args[1], args[2]);
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("Health-data service stand-in listening on https://127.0.0.1:" + args[0]);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                Task.Run(() => Serve(client));
            }
        }

        private static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (var ssl = new SslStream(client.GetStream(), false, (sender, certificate, chain, errors) => certificate != null))
                {
                    ssl.AuthenticateAsServer(serverCertificate, true, SslProtocols.Tls12, false);
                    var body = ReadRequest(ssl);
                    int status = 200;
                    string answer;
                    try
                    {
                        answer = Envelope(new XElement(XName.Get("oddajPaketResponse", Ns), OddajPaket(XDocument.Parse(body))));
                    }
                    catch (Exception e)
                    {
                        status = 500;
                        answer = Envelope(new XElement(XName.Get("Fault", SoapNs), new XElement("faultcode", "s:Client"), new XElement("faultstring", e.Message)));
                    }
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    var head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + (status == 200 ? " OK" : " Internal Server Error") + "\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: "
                        + bytes.Length + "\r\nConnection: close\r\n\r\n");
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

        private static XElement OddajPaket(XDocument request)
        {
            var call = request.Descendants().FirstOrDefault(e => e.Name.LocalName == "oddajPaket") ?? throw new ArgumentException("Zahteva ni oddajPaket");
            string Part(string name) => call.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? "";
            string oznaka = Part("oznakaObrazca");
            if (!Regex.IsMatch(oznaka, @"^[A-Z]{2}-\d{4}-\d{5}$"))
            {
                throw new ArgumentException("Neveljavna oznaka obrazca: " + oznaka);
            }
            if (!Regex.IsMatch(Part("bpiIzvajalca"), @"^\d{8}$"))
            {
                throw new ArgumentException("Neveljavna maticna stevilka izvajalca");
            }
            int records = Part("data").Split('\n').Count(line => line.Trim().Length > 0);
            if (records == 0)
            {
                throw new ArgumentException("Paket nima zapisov");
            }
            return new XElement(XName.Get("return", Ns),
                new XElement("idPaketa", Guid.NewGuid().ToString()),
                new XElement("oznakaObrazca", oznaka),
                new XElement("steviloZapisov", records),
                new XElement("status", "SPREJET"));
        }

        private static string Envelope(XElement content)
        {
            return new XElement(XName.Get("Envelope", SoapNs), new XAttribute(XNamespace.Xmlns + "s", SoapNs), new XElement(XName.Get("Body", SoapNs), content)).ToString(SaveOptions.DisableFormatting);
        }

        private static string ReadRequest(Stream stream)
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
            var length = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None)
                .Where(line => line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                .Select(line => int.Parse(line.Substring(15).Trim())).FirstOrDefault();
            var body = new byte[length];
            for (int read = 0; read < length;)
            {
                read += stream.Read(body, read, length - read);
            }
            return Encoding.UTF8.GetString(body);
        }
    }
}
