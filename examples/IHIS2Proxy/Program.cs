/*
 * Drives one session through the I_IHIS2Proxy COM interface. Login's XML answer carries the Handle
 * that GetData and Logout need, while GetKZZ, SignXMLElement and GetSmartCardReaderStates take no
 * handle. Every call returns a status code and refills the shared xml string by reference, so each
 * print shows only that call's answer.
 */
using System;
using IHIS2Proxy;

namespace IHIS2ProxyExample
{
    /// <summary>
    /// Runs the card middleware calls through the COM class, as a COM client would, and prints
    /// each status code and answer. Usage: IHIS2ProxyExample.exe [server] [port]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            I_IHIS2Proxy proxy = new C_IHIS2Proxy();
            string server = args.Length > 0 ? args[0] : "localhost";
            int port = args.Length > 1 ? int.Parse(args[1]) : 8443;
            string xml = null;

            int code = proxy.Login(server, port, ref xml);
            Console.WriteLine("Login: " + code + " " + xml);
            // Login's answer must parse as XML with a Handle child holding an integer; otherwise
            // Parse or the null Element throws and the later calls never run.
            int handle = int.Parse(System.Xml.Linq.XElement.Parse(xml).Element("Handle").Value);

            code = proxy.GetData(handle, "<GetData><Request>Zavarovanec</Request></GetData>", ref xml);
            Console.WriteLine("GetData: " + code + " " + xml);

            code = proxy.GetKZZ(ref xml);
            Console.WriteLine("GetKZZ: " + code + " " + xml);

            code = proxy.SignXMLElement("<Doc><Body>Podatki</Body></Doc>", "Body", "IHIS2 Stand-in Signing", ref xml);
            Console.WriteLine("SignXMLElement: " + code + " " + xml);

            int summary = 0;
            code = proxy.GetSmartCardReaderStates(ref xml, ref summary);
            Console.WriteLine("GetSmartCardReaderStates: " + code + " summary " + summary + " " + xml);

            code = proxy.Logout(handle, ref xml);
            Console.WriteLine("Logout: " + code + " " + xml);
            return 0;
        }
    }
}
