using System;
using System.IO;
using Grouper2023Proxy;

namespace Grouper2023ProxyExample
{
    /// <summary>
    /// Groups one episode record through the COM class, as a COM client would.
    /// Usage: Grouper2023ProxyExample.exe [record line | @file]  (default: @record.csv)
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string record = args.Length > 0 ? args[0] : "@record.csv";
            if (record.StartsWith("@"))
            {
                record = File.ReadAllText(record.Substring(1)).Trim();
            }
            Grouper2023ProxyIntf proxy = new Grouper2023ProxyImpl();
            Grouper2023ResultIntf result = proxy.GroupPatientDataRecord(record);
            Console.WriteLine("Logic release: " + proxy.GetLogicReleaseDate());
            Console.WriteLine("Success: " + result.Success);
            Console.WriteLine("Result: " + result.Result);
            Console.WriteLine("Error: " + result.Error);
            return result.Success ? 0 : 1;
        }
    }
}
