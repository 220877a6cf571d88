/*
 * Runs C_IValdaToAPIProxy against a local dictation service process shared by all tests. Each test
 * instance starts the service if it is not running and clears its data, so a test can stop or shut
 * it down and the next test gets it back. The tests check stored parameters, the Ready and
 * Recording states, the collected text and audio export. With no service, the calls must return
 * NotReady, empty strings or false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using IValdaToAPIProxy;
using Tests.Shared;
using Xunit;

namespace IValdaToAPIProxy.Tests
{
    /// <summary>Starts and stops the dictation stand-in on the port the App.config endpoint names.</summary>
    public static class DictationService
    {
        /// <summary>
        /// The one process for the whole test run; null means it was never started.
        /// </summary>
        private static Process process;

        public static void Start()
        {
            if (process != null && !process.HasExited)
            {
                return;
            }
            // Hooks Stop to domain unload only on the first start, so restarts add no more
            // handlers and the process is killed when the tests end.
            if (process == null)
            {
                AppDomain.CurrentDomain.DomainUnload += (sender, e) => Stop();
            }
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValdaToApiStandIn.exe");
            process = StandInProcess.Start("\"" + exe + "\"", 48731);
            Assert.True(StandInProcess.Listening(48731), "the dictation stand-in did not start");
        }

        public static void Stop()
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
            // Waits up to 50 × 100 ms = 5 s for the port to close, so a following Start does not
            // find the old listener.
            for (int i = 0; i < 50 && StandInProcess.Listening(48731); i++)
            {
                Thread.Sleep(100);
            }
        }
    }

    public class IValdaToAPIProxyTests
    {
        private readonly I_IValdaToAPIProxy proxy;

        /// <summary>
        /// xUnit makes a new instance per test, so this runs before every test.
        /// </summary>
        public IValdaToAPIProxyTests()
        {
            DictationService.Start();
            proxy = new C_IValdaToAPIProxy();
            proxy.ClearData();
        }

        [Fact]
        public void PingService_AnswersWhenTheServiceRuns()
        {
            Assert.True(proxy.PingService());
        }

        [Fact]
        public void SetParamGetParam_ReturnTheStoredValue_AndRefuseAnUnknownDictionary()
        {
            Assert.True(proxy.SetParam("Dictionary", "Radiologija"));
            Assert.Equal("Radiologija", proxy.GetParam("Dictionary"));
            Assert.Contains("Radiologija", proxy.ReadAvailableDictionaries().Split(';'));
            // An unknown dictionary is refused and the stored one is kept.
            Assert.False(proxy.SetParam("Dictionary", "Ni takega"));
            Assert.Equal("Radiologija", proxy.GetParam("Dictionary"));
        }

        [Fact]
        public void RecordingRound_StateFollowsTheCalls_AndTheTextCollectsWhatWasSaid()
        {
            proxy.SetParam("Speech", "Srce normalne velikosti.");
            Assert.Equal("Ready", proxy.GetState());
            Assert.True(proxy.StartRecording());
            Assert.Equal("Recording", proxy.GetState());
            Assert.Equal("Srce normalne velikosti.", proxy.GetPreview());
            // Starting while already recording, and stopping while already stopped, both return
            // false.
            Assert.False(proxy.StartRecording());
            Assert.True(proxy.StopRecording());
            Assert.False(proxy.StopRecording());
            Assert.Equal("", proxy.GetPreview());
            Assert.Equal("Srce normalne velikosti.", proxy.GetText());

            Assert.True(proxy.ClearData());
            Assert.Equal("", proxy.GetText());
        }

        [Fact]
        public void ExportAudio_WritesTheRecordingAtThePath()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
            // Export fails while nothing has been recorded.
            Assert.False(proxy.ExportAudio(path));
            proxy.StartRecording();
            proxy.StopRecording();

            Assert.True(proxy.ExportAudio(path));
            // A WAV file begins with the ASCII bytes RIFF.
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 4));
        }

        [Fact]
        public void WindowPositionAndDisplayWindow_ReachTheService()
        {
            Assert.True(proxy.WindowPosition(120, 80));
            Assert.True(proxy.DisplayWindow("Preview"));
            Assert.Equal("120,80", proxy.GetParam("WindowPosition"));
            Assert.Equal("Preview", proxy.GetParam("DisplayWindow"));
        }

        [Fact]
        public void Shutdown_StopsTheService_ThenCallsFallBack()
        {
            Assert.True(proxy.Shutdown());
            // Gives the service time to exit before checking that calls fall back.
            Thread.Sleep(1500);
            Assert.Equal("NotReady", proxy.GetState());
            Assert.False(proxy.PingService());
        }

        [Fact]
        public void WithNoService_CallsFallBack_AndAfterARestartTheNextCallWorks()
        {
            Assert.True(proxy.SetParam("Speech", "prej"));
            DictationService.Stop();

            Assert.Equal("NotReady", proxy.GetState());
            Assert.Equal("", proxy.GetText());
            Assert.Equal("", proxy.GetParam("Speech"));
            Assert.False(proxy.StartRecording());

            DictationService.Start();
            // The same proxy object works again once the service is back, without being recreated.
            Assert.Equal("Ready", proxy.GetState());
            Assert.True(proxy.SetParam("Speech", "potem"));
        }
    }
}
