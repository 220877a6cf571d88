using System;
using System.IO;
using IValdaToAPIProxy;

namespace IValdaToAPIProxyExample
{
    /// <summary>
    /// One dictation round through the COM class against the dictation program (or its stand-in).
    /// Usage: IValdaToAPIProxyExample.exe [audio file to export]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string audio = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "dictation.wav");
            I_IValdaToAPIProxy proxy = new C_IValdaToAPIProxy();
            Console.WriteLine("PingService: " + proxy.PingService());
            Console.WriteLine("SetParam(Speech): " + proxy.SetParam("Speech", "Pljuča brez posebnosti."));
            Console.WriteLine("StartRecording: " + proxy.StartRecording());
            Console.WriteLine("GetState: " + proxy.GetState());
            Console.WriteLine("StopRecording: " + proxy.StopRecording());
            Console.WriteLine("GetText: " + proxy.GetText());
            Console.WriteLine("ExportAudio(" + audio + "): " + proxy.ExportAudio(audio));
            return 0;
        }
    }
}
