using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using calneLio.comVisible;
using calneLio.service;

namespace calneLioExample
{
    /// <summary>
    /// Signs a PDF with the first qualified certificate in the current user's store, writes the
    /// signed file, shows its signature properties, signs a small XML, and uploads one record to
    /// the health-data service (or its stand-in), as a COM client would.
    /// Usage: calneLioExample.exe IN.pdf OUT.pdf [SERVICE-URL SERVICE.crt]
    /// SERVICE.crt is the service certificate this example trusts (the stand-in's is self-signed).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            IPDFSignImpl signer = new PDFSignImpl();
            string thumbprint = "";
            ILocation location = new Location { lowerLeftX = 20, lowerLeftY = 20, upperRightX = 90, upperRightY = 45, mmToPixel = true, lastPage = true };
            IApperance apperance = new Apperance { showSigner = true, showIssuer = true, showSignTime = true, Namen = "Izvid", Lokacija = "Ljubljana", font = 7 };

            byte[] signed = signer.SignPDFDocFileByteArray(ref thumbprint, location, apperance, File.ReadAllBytes(args[0]), true);
            File.WriteAllBytes(args[1], signed);
            Console.WriteLine("Signed " + args[1]);
            Console.WriteLine(signer.ShowSignatureProperties(Convert.ToBase64String(signed)));

            Console.WriteLine(signer.SignXMLEnveloped("<Izvid><Pacient>12345</Pacient></Izvid>", thumbprint));

            if (args.Length > 3)
            {
                var trusted = new X509Certificate2(args[3]);
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                    certificate != null && new X509Certificate2(certificate).Thumbprint == trusted.Thumbprint;
                Console.WriteLine(signer.UploadEMOData("123;2026-12-13;08:15;T01", "KR-2022-00077", "12345678", thumbprint, args[2]));
            }
            return 0;
        }
    }
}
