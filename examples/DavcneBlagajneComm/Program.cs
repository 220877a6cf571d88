using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using DavcneBlagajneComm.comVisible;
using Newtonsoft.Json.Linq;

namespace DavcneBlagajneCommExample
{
    /// <summary>
    /// Echo, business premise registration and one invoice against the tax authority (or its
    /// stand-in), with the cash register's certificate from a .p12 file.
    /// Usage: DavcneBlagajneCommExample.exe URL CLIENT.p12 PASSWORD SERVER.crt
    /// SERVER.crt is the service certificate this example trusts (the stand-in's is self-signed).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string url = args[0], certPath = args[1], certPass = args[2];
            var trusted = new X509Certificate2(args[3]);
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                certificate != null && new X509Certificate2(certificate).Thumbprint == trusted.Thumbprint;

            IDavcneBlagajneCommCom fiscal = new DavcneBlagajneCommCom();
            Console.WriteLine("Echo: " + fiscal.davcneBlagajneEchoProxy("{\"EchoRequest\":\"blagajna\"}", url, certPath, certPass));
            Console.WriteLine("Poslovni prostor: " + fiscal.davcneBlagajnePoslovniProstorSendProxy(File.ReadAllText("poslovni-prostor.json"), url, certPath, certPass));

            string racun = File.ReadAllText("racun.json");
            string token = (string)JObject.Parse(fiscal.davcneBlagajneRacunPrepareProxy(racun, certPath, certPass))["token"];
            string payload = token.Split('.')[1].Replace('-', '+').Replace('_', '/');
            payload += new string('=', (4 - payload.Length % 4) % 4);
            Console.WriteLine("ZOI: " + JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)))["InvoiceRequest"]["Invoice"]["ProtectedID"]);
            Console.WriteLine("Racun: " + fiscal.davcneBlagajneRacunSendProxy(racun, url, certPath, certPass));
            return 0;
        }
    }
}
