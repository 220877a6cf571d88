// Stand-in for the dictation program that 006_IValdaToAPIProxy remote-controls: a console program
// hosting the IValdaToApi WCF contract over basicHttpBinding at the address given as its
// argument (default http://127.0.0.1:48731/ValdaToApi). It recognises no speech: what "is said"
// while recording is the value of the parameter "Speech", which StopRecording appends to the text.
// It keeps parameters, recording state, text, preview, dictionaries and window state in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace ValdaToApiStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class DictationService : IValdaToApi
    {
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string> { { "Dictionary", "Splošno" } };
        private readonly List<string> dictionaries = new List<string> { "Splošno", "Radiologija", "Interna medicina" };
        private bool recording;
        private string text = "";
        private int recordings;
        public readonly ManualResetEvent Stopped = new ManualResetEvent(false);

        public string ReadAvailableDictionaries() => string.Join(";", dictionaries);

        public bool SetParam(string Param, string Value)
        {
            if (string.IsNullOrEmpty(Param) || (Param == "Dictionary" && !dictionaries.Contains(Value)))
            {
                return false;
            }
            parameters[Param] = Value;
            return true;
        }

        public string GetParam(string Param) => Param != null && parameters.TryGetValue(Param, out var value) ? value : "";

        public bool StartRecording()
        {
            if (recording)
            {
                return false;
            }
            recording = true;
            return true;
        }

        public bool StopRecording()
        {
            if (!recording)
            {
                return false;
            }
            recording = false;
            recordings++;
            text = (text + " " + GetParam("Speech")).Trim();
            return true;
        }

        public string GetText() => text;

        public string GetPreview() => recording ? GetParam("Speech") : "";

        public string GetState() => recording ? "Recording" : (text.Length > 0 ? "Dictated" : "Ready");

        // Writes a mono 8 kHz 16-bit WAV of one second of silence per finished recording.
        public bool ExportAudio(string FilePath)
        {
            if (string.IsNullOrEmpty(FilePath) || recordings == 0)
            {
                return false;
            }
            int dataBytes = recordings * 8000 * 2;
            using (var w = new BinaryWriter(File.Create(FilePath)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + dataBytes); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(dataBytes); w.Write(new byte[dataBytes]);
            }
            return true;
        }

        public bool ClearData()
        {
            text = "";
            recordings = 0;
            return true;
        }

        public void PingService()
        {
        }

        public bool Shutdown()
        {
            Stopped.Set();
            return true;
        }

        public void WindowPosition(int X, int Y) => parameters["WindowPosition"] = X + "," + Y;

        public void DisplayWindow(string Type) => parameters["DisplayWindow"] = Type;
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var address = args.Length > 0 ? args[0] : "http://127.0.0.1:48731/ValdaToApi";
            var service = new DictationService();
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IValdaToApi), new BasicHttpBinding(), address);
            host.Open();
            Console.WriteLine("Dictation stand-in listening on " + address);
            service.Stopped.WaitOne();
            // Let the Shutdown reply reach the client before the host goes away.
            Thread.Sleep(500);
            host.Abort();
        }
    }
}
