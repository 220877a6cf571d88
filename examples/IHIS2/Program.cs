using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using IHIS2;

namespace IHIS2Example
{
    /// <summary>
    /// Shows the PIN dialog for a few seconds (as the native half shows it while the PIN is typed on
    /// the reader's keypad), then makes one HTTPS request with MyCertificateValidation installed as
    /// the certificate policy and prints whether the server's certificate was accepted.
    /// Usage: IHIS2Example.exe URL [accept-problems] [seconds]
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            MyCertificateValidation.DefaultValidate = args.Length > 1 && args[1] == "accept-problems";
            int seconds = args.Length > 2 ? int.Parse(args[2]) : 3;

            using (var pinBox = new PinBox())
            {
                pinBox.Show();
                Console.WriteLine("PinBox: " + pinBox.Text + " / " + pinBox.Controls[0].Text);
                for (var until = DateTime.Now.AddSeconds(seconds); DateTime.Now < until; Thread.Sleep(50))
                {
                    Application.DoEvents();
                }
                pinBox.Close();
            }

            ServicePointManager.CertificatePolicy = new MyCertificateValidation();
            try
            {
                using (var response = (HttpWebResponse)WebRequest.Create(args[0]).GetResponse())
                {
                    Console.WriteLine("Certificate accepted: " + args[0] + " answered " + (int)response.StatusCode);
                }
                return 0;
            }
            catch (WebException e) when (e.Status == WebExceptionStatus.TrustFailure || e.Status == WebExceptionStatus.SecureChannelFailure)
            {
                Console.WriteLine("Certificate refused: " + e.Message);
                return 1;
            }
        }
    }
}
