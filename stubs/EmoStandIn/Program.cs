// Stand-in for the health-data service's package upload (PaketnaOddajaWS), which can't be had
// here: a console HTTPS SOAP 1.1 server on 127.0.0.1 that requires a client certificate and
// answers oddajPaket(oznakaObrazca, bpiIzvajalca, data). It checks the request (form mark like
// KR-2022-00077, an 8-digit provider number, at least one record; records are the data's
// non-empty lines) and answers with a new package id, the form mark, the record count and the
// status, or with a SOAP fault naming what is wrong.
// Usage: EmoStandIn.exe PORT SERVER.pfx PASSWORD
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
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
            StandIns.HttpsStandIn.Serve("Health-data service stand-in", int.Parse(args[0]), serverCertificate, "text/xml; charset=utf-8", Answer);
        }

        private static string Answer(string path, string body, X509Certificate2 clientCertificate, out int status)
        {
            try
            {
                status = 200;
                return Envelope(new XElement(XName.Get("oddajPaketResponse", Ns), OddajPaket(XDocument.Parse(body))));
            }
            catch (Exception e)
            {
                status = 500;
                return Envelope(new XElement(XName.Get("Fault", SoapNs), new XElement("faultcode", "s:Client"), new XElement("faultstring", e.Message)));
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
    }
}
