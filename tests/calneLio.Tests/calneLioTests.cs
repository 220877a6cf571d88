using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using calneLio.comVisible;
using calneLio.service;
using Tests.Shared;
using Xunit;

namespace calneLio.Tests
{
    /// <summary>The test certificates, the qualified signer and a plain one in Mono's CurrentUser\My, and the running upload stand-in.</summary>
    public class Signer : IDisposable
    {
        public const string Url = "https://127.0.0.1:48445/emo";
        /// <summary>
        /// Loaded from the same p12 that certmgr imports, so its Thumbprint and RawData identify
        /// the store copy the service looks up.
        /// </summary>
        public readonly X509Certificate2 Certificate;
        public readonly X509Certificate2 Plain;
        private readonly Process service;

        public Signer()
        {
            var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "certs");
            // A store of the tests' own, new each run (Mono keeps CurrentUser\My under XDG_CONFIG_HOME,
            // which certmgr inherits), so that it holds only this run's certificates.
            var store = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "store");
            // Removing the previous run's store ensures certmgr starts empty, so old certificates
            // cannot match a lookup.
            if (Directory.Exists(store))
            {
                Directory.Delete(store, true);
            }
            // This must come before the first Run, because a child process gets its environment
            // when it starts.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", store);
            // Waiting matters because certmgr reads the files the script writes; the script's exit
            // code is not checked.
            StandInProcess.Run("bash", "make-certs.sh \"" + dir + "\"").WaitForExit();
            foreach (var p12 in new[] { "signer.p12", "client.p12" })
            {
                var certmgr = StandInProcess.Run("certmgr", "-add -c -p test My \"" + Path.Combine(dir, p12) + "\"");
                // Output is read to the end before WaitForExit, because a child that fills a
                // redirected pipe nobody reads blocks and never exits.
                var said = certmgr.StandardOutput.ReadToEnd();
                certmgr.WaitForExit();
                if (certmgr.ExitCode != 0)
                {
                    // A failed import throws here, so constructing the fixture fails and every
                    // test in the class fails with certmgr's output.
                    throw new InvalidOperationException(said);
                }
            }
            Certificate = new X509Certificate2(Path.Combine(dir, "signer.p12"), "test");
            Plain = new X509Certificate2(Path.Combine(dir, "client.p12"), "test");
            var server = new X509Certificate2(Path.Combine(dir, "server.crt"));
            // ServicePointManager is process-wide, so this check applies to every HTTPS call in
            // the test run. It accepts a server only when its certificate has server.crt's
            // thumbprint, whatever the chain errors.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                certificate != null && new X509Certificate2(certificate).Thumbprint == server.Thumbprint;
            // Start polls for up to about ten seconds but returns even if the port never opens; in
            // that case only the upload test fails, later.
            service = StandInProcess.Start("EmoStandIn.exe 48445 \"" + Path.Combine(dir, "server.pfx") + "\" test", 48445);
        }

        public void Dispose()
        {
            service.Kill();
        }
    }

    public class calneLioTests : IClassFixture<Signer>
    {
        private readonly Signer signer;
        /// <summary>
        /// Fresh for each test; tests that chain calls rely on this instance keeping state between
        /// them.
        /// </summary>
        private readonly IPDFSignImpl pdfSign = new PDFSignImpl();
        private readonly byte[] pdf = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.pdf"));

        public calneLioTests(Signer signer)
        {
            this.signer = signer;
        }

        /// <summary>
        /// With mmToPixel the millimetres become points at 72/25.4: 20 mm gives 56.7, about 57; 90
        /// mm gives 255.1, about 255; 45 mm gives 127.6, about 128. SignArrayPDF's test expects
        /// exactly that Rect.
        /// </summary>
        private static ILocation Box() => new Location { lowerLeftX = 20, lowerLeftY = 20, upperRightX = 90, upperRightY = 45, mmToPixel = true, lastPage = true };

        /// <summary>
        /// Namen and Lokacija come back from ShowSignatureProperties as the "Razlog:" and
        /// "Lokacija:" lines.
        /// </summary>
        private static IApperance Look() => new Apperance { showSigner = true, showIssuer = true, Namen = "Izvid", Lokacija = "Ljubljana", font = 7 };

        // pdfsig's verdict, and whether a (deflated) stream of the document shows the text.
        private static void AssertSignedWithText(byte[] signed, string text)
        {
            // pdfsig needs a file, so the bytes go to a temporary path.
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, signed);
            var pdfsig = StandInProcess.Run("pdfsig", "\"" + file + "\"");
            var report = pdfsig.StandardOutput.ReadToEnd();
            pdfsig.WaitForExit();
            Assert.Contains("Signature Validation: Signature is Valid.", report);

            // ISO-8859-1 maps each byte to one char, so a match's Index is also a byte offset into
            // signed.
            var raw = Encoding.GetEncoding("ISO-8859-1").GetString(signed);
            // The pattern also matches "endstream" and streams that are not compressed;
            // decompressing those throws, and the catch below turns that into no match.
            var shown = Regex.Matches(raw, "stream\r?\n").Cast<Match>().Any(m =>
            {
                try
                {
                    // The extra 2 skips the zlib header of a Flate stream, because DeflateStream
                    // reads raw deflate data only.
                    using (var inflate = new DeflateStream(new MemoryStream(signed, m.Index + m.Length + 2, signed.Length - m.Index - m.Length - 2), CompressionMode.Decompress))
                    using (var reader = new StreamReader(inflate, Encoding.GetEncoding("ISO-8859-1")))
                    {
                        return reader.ReadToEnd().Contains(text);
                    }
                }
                catch (Exception e) when (e is IOException || e is InvalidDataException)
                {
                    return false;
                }
            });
            // The raw search covers appearance text that is stored uncompressed.
            Assert.True(shown || raw.Contains(text), "the signature does not show " + text);
        }

        [Fact]
        public void SignPDFDocFileByteArray_ByThumbprint_SignsWithTheVisibleText()
        {
            string thumbprint = signer.Certificate.Thumbprint;

            byte[] signed = pdfSign.SignPDFDocFileByteArray(ref thumbprint, Box(), Look(), pdf, false);

            AssertSignedWithText(signed, "Podpisnik: Testni Podpisnik");
        }

        [Fact]
        public void SignPDFDocFileByteArray_Base64_TakesTheFirstQualifiedCertificate()
        {
            string thumbprint = "";

            string signed = pdfSign.SignPDFDocFileByteArray(ref thumbprint, Box(), Look(), Convert.ToBase64String(pdf), true);

            AssertSignedWithText(Convert.FromBase64String(signed), "Izdajatelj: Testni Podpisnik");
        }

        [Fact]
        public void SignPDFDocFileByteArray_VirtualCertificate_FindsTheCertificateByItsValue()
        {
            // This overload gets the certificate's base64 DER value rather than a thumbprint; the
            // fixture imported that same certificate into the store.
            string signed = pdfSign.SignPDFDocFileByteArray(Convert.ToBase64String(signer.Certificate.RawData), new DMSVirCertifikata(), Box(), Look(), Convert.ToBase64String(pdf), true);

            AssertSignedWithText(Convert.FromBase64String(signed), "Podpisnik: Testni Podpisnik");
        }

        [Fact]
        public void VirtualCertificateAfterAThumbprintCall_SignsWithItsOwnCertificate_AndLeavesTheNextThumbprintCallAlone()
        {
            string thumbprint = signer.Certificate.Thumbprint;
            // The first call signs by thumbprint. The next call, with the plain certificate's
            // value, must show that certificate's own subject. The last call, reusing the same ref
            // variable, must still pick the qualified signer.
            pdfSign.SignPDFDocFileByteArray(ref thumbprint, Box(), Look(), pdf, false);

            string signed = pdfSign.SignPDFDocFileByteArray(Convert.ToBase64String(signer.Plain.RawData), new DMSVirCertifikata(), Box(), Look(), Convert.ToBase64String(pdf), false);
            AssertSignedWithText(Convert.FromBase64String(signed), "Podpisnik: Blagajna 12345678");

            AssertSignedWithText(pdfSign.SignPDFDocFileByteArray(ref thumbprint, Box(), Look(), pdf, false), "Podpisnik: Testni Podpisnik");
        }

        [Fact]
        public void OneBeforeLastPage_OfAOnePageDocument_SignsItsOnlyPage()
        {
            string thumbprint = signer.Certificate.Thumbprint;
            // A Func gives each call its own Location. Going by the test's name, sample.pdf has a
            // single page, so the page one before the last cannot exist.
            Func<ILocation> box = () => new Location { lowerLeftX = 20, lowerLeftY = 20, upperRightX = 90, upperRightY = 45, mmToPixel = true, oneBeforeLastPage = true };

            AssertSignedWithText(pdfSign.SignPDFDocFileByteArray(ref thumbprint, box(), Look(), pdf, false), "Podpisnik: Testni Podpisnik");
            string signed = pdfSign.SignPDFDocFileByteArray(Convert.ToBase64String(signer.Certificate.RawData), new DMSVirCertifikata(), box(), Look(), Convert.ToBase64String(pdf), true);
            AssertSignedWithText(Convert.FromBase64String(signed), "Podpisnik: Testni Podpisnik");
        }

        [Fact]
        public void SignPDFDocFile_SignsTheFile_WithItsReason()
        {
            string thumbprint = signer.Certificate.Thumbprint;
            // This is the only place the test names a certificate; SignPDFDocFile takes none, so
            // it depends on the state this earlier call leaves in pdfSign.
            pdfSign.SignPDFDocFileByteArray(ref thumbprint, Box(), Look(), pdf, true);
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.pdf");

            // The reason given here comes back as "Razlog: Napotnica".
            string signed = pdfSign.SignPDFDocFile(new Location { lowerLeftX = 20, lowerLeftY = 20, upperRightX = 200, upperRightY = 80 }, "Napotnica", file);

            string properties = pdfSign.ShowSignatureProperties(signed);
            Assert.Contains("Testni Podpisnik", properties);
            Assert.Contains("Razlog: Napotnica", properties);
        }

        [Fact]
        public void SignArrayPDF_SignsTheGoodDocumentsInTheCallersBox_AndGivesTheBadOneItsError()
        {
            string thumbprint = signer.Certificate.Thumbprint;
            // Entry 2 is not a PDF and sits between good ones, so the batch must go on after a
            // failure.
            IPdfSignObject[] pdfs = { new PdfSignObject { id = "1", byteArrayPdf = pdf }, new PdfSignObject { id = "2", byteArrayPdf = Encoding.ASCII.GetBytes("ni pdf") }, new PdfSignObject { id = "3", byteArrayPdf = pdf }, new PdfSignObject { id = "4", byteArrayPdf = pdf } };

            // By ref, the service writes the results back into these same objects: signed bytes,
            // or an error text.
            pdfSign.SignArrayPDF(ref thumbprint, Box(), Look(), ref pdfs, false);

            Assert.False(string.IsNullOrEmpty(pdfs[1].error));
            foreach (var signed in new[] { pdfs[0], pdfs[2], pdfs[3] })
            {
                Assert.Null(signed.error);
                AssertSignedWithText(signed.byteArrayPdf, "Podpisnik: Testni Podpisnik");
                // 20 20 90 45 mm in points
                Assert.Matches(@"/Rect\s*\[\s*57\s+57\s+255\s+128\s*\]", Encoding.GetEncoding("ISO-8859-1").GetString(signed.byteArrayPdf));
            }
        }

        [Fact]
        public void ShowSignatureProperties_ListsTheSignature_OrSaysThereIsNone()
        {
            string thumbprint = signer.Certificate.Thumbprint;
            string signed = pdfSign.SignPDFDocFileByteArray(ref thumbprint, Box(), Look(), Convert.ToBase64String(pdf), false);

            string properties = pdfSign.ShowSignatureProperties(signed);

            // The subject must appear in exactly this C, O, CN order.
            Assert.Contains("Podatki certifikata: C=SI,O=Testna bolnisnica,CN=Testni Podpisnik", properties);
            Assert.Contains("Lokacija: Ljubljana", properties);
            Assert.Contains("Razlog: Izvid", properties);
            // An unsigned PDF gives a message rather than an exception.
            Assert.Equal("Na dokumentu ne najdem podatkov o digitalnem podpisu!", pdfSign.ShowSignatureProperties(Convert.ToBase64String(pdf)));
        }

        [Fact]
        public void SignXMLEnveloped_SignatureVerifiesWithTheCertificate()
        {
            // PreserveWhitespace keeps the text exactly as it was signed; changed whitespace would
            // change the digest.
            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(pdfSign.SignXMLEnveloped("<Izvid><Pacient>12345</Pacient></Izvid>", signer.Certificate.Thumbprint));

            var signedXml = new SignedXml(document);
            signedXml.LoadXml((XmlElement)document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            // With true as the second argument, CheckSignature checks only the signature against
            // this certificate and does not build a chain.
            Assert.True(signedXml.CheckSignature(signer.Certificate, true));
        }

        [Fact]
        public void MissingCertificate_IsReported()
        {
            string thumbprint = "0000000000000000000000000000000000000000";

            // Assert.Throws requires exactly Exception, not a subclass.
            var missing = Assert.Throws<Exception>(() => pdfSign.SignPDFDocFileByteArray(ref thumbprint, Box(), Look(), pdf, false));

            Assert.Equal("Na postaji ni izbranega certifikata za podpisovanje!", missing.Message);
            // The upload path reports a missing certificate with its own message, different from
            // signing.
            Assert.Equal("Na postaji ni certifikata za delovanje funkcionalnosti!", Assert.Throws<Exception>(() => pdfSign.UploadEMOData("1", "KR-2022-00077", "12345678", thumbprint, Signer.Url)).Message);
        }

        [Fact]
        public void UploadEMOData_ReturnsTheServiceAnswer_AndAFaultForABadFormMark()
        {
            // Two records, one per line, with fields split by ';', so the answer's record count is
            // 2.
            string answer = pdfSign.UploadEMOData("123;2026-12-13;08:15;T01\n124;2026-12-13;09:00;T02", "KR-2022-00077", "12345678", signer.Certificate.Thumbprint, Signer.Url);

            var xml = new XmlDocument();
            xml.LoadXml(answer);
            Assert.Equal("2", xml.SelectSingleNode("//steviloZapisov").InnerText);
            Assert.Equal("SPREJET", xml.SelectSingleNode("//status").InnerText);
            var fault = Assert.Throws<System.ServiceModel.FaultException>(() => pdfSign.UploadEMOData("1", "obrazec", "12345678", signer.Certificate.Thumbprint, Signer.Url));
            Assert.Contains("Neveljavna oznaka obrazca", fault.Message);
        }
    }
}
