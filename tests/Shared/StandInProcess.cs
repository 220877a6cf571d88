using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;

namespace Tests.Shared
{
    /// <summary>Starts the programs the tests need (stand-ins, scripts) from the test's folder, and waits for a port.</summary>
    internal static class StandInProcess
    {
        internal static Process Run(string file, string arguments)
        {
            return Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
        }

        /// <summary>Starts a stand-in under mono and waits (up to ten seconds) until it listens on the port.</summary>
        internal static Process Start(string arguments, int port)
        {
            var process = Run("mono", arguments);
            for (int i = 0; i < 100 && !Listening(port); i++)
            {
                Thread.Sleep(100);
            }
            return process;
        }

        internal static bool Listening(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect("127.0.0.1", port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
