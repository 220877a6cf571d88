/*
 * Exercises the DavcneBlagajneCommCom client against a local HTTPS service that one TaxAuthority
 * fixture starts for the whole class. The fixture makes certificates with a script, loads the
 * client certificate and adds it to the user store, pins server trust to one thumbprint and
 * launches the service. Tests then call the client either by store thumbprint or by certificate
 * file and password. Returned tokens are three dot-separated base64url parts, which the helpers
 * decode so tests can read the JSON and check the RSA signature.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using DavcneBlagajneComm.comVisible;
using Newtonsoft.Json.Linq;
using Tests.Shared;
using Xunit;

namespace DavcneBlagajneComm.Tests
{
    /// <summary>Test certificates, the client certificate in Mono's CurrentUser\My, and the running stand-in.</summary>
    public class TaxAuthority : IDisposable
    {
        public const string Url = "https://127.0.0.1:48443";
        public readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "certs");
        public readonly string ClientP12;
        public readonly X509Certificate2 Client;
        private readonly Process process;

        public TaxAuthority()
        {
            // Makes the certificate files in Dir and waits, since the next lines read them at
            // once.
            StandInProcess.Run("bash", "make-certs.sh \"" + Dir + "\"").WaitForExit();
            ClientP12 = Path.Combine(Dir, "client.p12");
            Client = new X509Certificate2(ClientP12, "test", X509KeyStorageFlags.Exportable);
            // certmgr puts the certificate with its key into Mono's CurrentUser\My.
            StandInProcess.Run("certmgr", "-add -c -p test My \"" + ClientP12 + "\"").WaitForExit();
            var server = new X509Certificate2(Path.Combine(Dir, "server.crt"));
            // Replaces the process-wide TLS server check: a server certificate is accepted exactly
            // when its thumbprint equals that of server.crt, whatever chain errors are reported.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                certificate != null && new X509Certificate2(certificate).Thumbprint == server.Thumbprint;
            process = StandInProcess.Start("TaxAuthorityStandIn.exe 48443 \"" + Path.Combine(Dir, "server.pfx") + "\" test", 48443);
        }

        public void Dispose()
        {
            process.Kill();
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit build one TaxAuthority for all tests here, pass it to each test
    /// instance and dispose it after the last test.
    /// </summary>
    public class DavcneBlagajneCommTests : IClassFixture<TaxAuthority>
    {
        private readonly TaxAuthority service;
        private readonly IDavcneBlagajneCommCom fiscal = new DavcneBlagajneCommCom();
        private readonly string premise = File.ReadAllText("poslovni-prostor.json");
        private readonly string invoice = File.ReadAllText("racun.json");

        public DavcneBlagajneCommTests(TaxAuthority service)
        {
            this.service = service;
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// Decodes base64url by mapping '-' and '_' back to '+' and '/' and padding with '=' to a
        /// multiple of four. A 6-character part gets (4 - 2) % 4 = 2 pads, and an 8-character one
        /// gets (4 - 0) % 4 = 0.
        /// </summary>
        private static byte[] Base64Url(string text)
        {
            var s = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
        }

        private static JObject Part(string token, int index)
        {
            return JObject.Parse(Encoding.UTF8.GetString(Base64Url(token.Split('.')[index])));
        }

        [Fact]
        public void Echo_ReturnsTheServiceAnswer_ByThumbprintAndByFile()
        {
            // The first call finds the client certificate in the store by thumbprint and the
            // second loads it from the file; the URL with a trailing slash must still reach the
            // same endpoint.
            Assert.Equal("{\"EchoResponse\":\"a\"}", fiscal.davcneBlagajneEcho("{\"EchoRequest\":\"a\"}", TaxAuthority.Url, service.Client.Thumbprint));
            Assert.Equal("{\"EchoResponse\":\"b\"}", fiscal.davcneBlagajneEchoProxy("{\"EchoRequest\":\"b\"}", TaxAuthority.Url + "/", service.ClientP12, "test"));
        }

        [Fact]
        public void PoslovniProstorPrepare_SignsTheFilledRequestAsRS256Token()
        {
            string token = (string)JObject.Parse(fiscal.davcneBlagajnePoslovniProstorPrepare(premise, service.Client.Thumbprint))["token"];

            // RS256 means the signature must verify over the ASCII text header.payload with the
            // certificate's public key, SHA-256 and PKCS#1 v1.5, as checked below.
            var header = Part(token, 0);
            Assert.Equal("RS256", (string)header["alg"]);
            Assert.Equal(service.Client.Subject, (string)header["subject_name"]);
            Assert.Equal("28772997619311", header["serial"].ToString());
            var request = Part(token, 1)["BusinessPremiseRequest"];
            Assert.True(Guid.TryParse((string)request["Header"]["MessageID"], out _));
            Assert.Equal("PP1", (string)request["BusinessPremise"]["BusinessPremiseID"]);
            var parts = token.Split('.');
            using (var rsa = service.Client.GetRSAPublicKey())
            {
                Assert.True(rsa.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), Base64Url(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
        }

        [Fact]
        public void PoslovniProstorSend_RegistersThePremise_AndAnIncompletePremiseIsRefused()
        {
            var answer = JObject.Parse(fiscal.davcneBlagajnePoslovniProstorSendProxy(premise, TaxAuthority.Url, service.ClientP12, "test"))["BusinessPremiseResponse"];
            Assert.NotNull(answer["Header"]["MessageID"]);
            Assert.Null(answer["Error"]);

            // Dropping the BusinessPremiseID entry makes the premise incomplete; the refusal comes
            // back as a normal JSON answer carrying error code S002.
            var refused = JObject.Parse(fiscal.davcneBlagajnePoslovniProstorSend(premise.Replace("\"BusinessPremiseID\":\"PP1\",", ""), TaxAuthority.Url, service.Client.Thumbprint));
            Assert.Equal("S002", (string)refused["BusinessPremiseResponse"]["Error"]["ErrorCode"]);
        }

        [Fact]
        public void RacunPrepare_ProtectedIdIsTheMd5OfTheSignedInvoiceData()
        {
            string token = (string)JObject.Parse(fiscal.davcneBlagajneRacunPrepareProxy(invoice, service.ClientP12, "test"))["token"];

            string expected;
            using (var rsa = service.Client.GetRSAPrivateKey())
            using (var md5 = MD5.Create())
            {
                // Rebuilds the expected ProtectedID as an RSA SHA-256 PKCS#1 v1.5 signature over
                // the fixed text, then its MD5 as lowercase hex without dashes. PKCS#1 v1.5
                // signing is deterministic, so this equals the client's own value.
                var signature = rsa.SignData(Encoding.UTF8.GetBytes("1234567813.12.2026 10:13:32146PP1BL141.61"), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                expected = BitConverter.ToString(md5.ComputeHash(signature)).Replace("-", "").ToLowerInvariant();
            }
            Assert.Equal(expected, (string)Part(token, 1)["InvoiceRequest"]["Invoice"]["ProtectedID"]);
            // The thumbprint variant is read from the raw JSON text {"token":"..."}: split at
            // quotes it gives {, token, :, the token and }, so index 3 is the token.
            Assert.Equal(expected, (string)Part(fiscal.davcneBlagajneRacunPrepare(invoice, service.Client.Thumbprint).Split('"')[3], 1)["InvoiceRequest"]["Invoice"]["ProtectedID"]);
        }

        [Fact]
        public void RacunSend_ReturnsTheUniqueInvoiceId()
        {
            var byThumbprint = JObject.Parse(fiscal.davcneBlagajneRacunSend(invoice, TaxAuthority.Url, service.Client.Thumbprint))["InvoiceResponse"];
            var byFile = JObject.Parse(fiscal.davcneBlagajneRacunSendProxy(invoice, TaxAuthority.Url, service.ClientP12, "test"))["InvoiceResponse"];

            Assert.True(Guid.TryParse((string)byThumbprint["UniqueInvoiceID"], out _));
            Assert.NotEqual((string)byThumbprint["UniqueInvoiceID"], (string)byFile["UniqueInvoiceID"]);
        }

        [Fact]
        public void TamperedInvoiceToken_IsRefusedWithS003()
        {
            string token = (string)JObject.Parse(fiscal.davcneBlagajneRacunPrepareProxy(invoice, service.ClientP12, "test"))["token"];
            var parts = token.Split('.');
            // Alters the payload text but keeps the old signature, so signature and data no longer
            // match.
            var payload = Encoding.UTF8.GetString(Base64Url(parts[1])).Replace("41.61", "1.61");
            parts[1] = Convert.ToBase64String(Encoding.UTF8.GetBytes(payload)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

            // Posts by hand so the altered token goes out unchanged; the client certificate is
            // attached for TLS client authentication.
            var request = (HttpWebRequest)WebRequest.Create(TaxAuthority.Url + "/v1/cash_registers/invoices");
            request.Method = "POST";
            request.ContentType = "application/json; charset=UTF-8";
            request.ClientCertificates.Add(service.Client);
            var body = Encoding.UTF8.GetBytes("{\"token\":\"" + string.Join(".", parts) + "\"}");
            using (var stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
            {
                var answer = Part((string)JObject.Parse(reader.ReadToEnd())["token"], 1);
                Assert.Equal("S003", (string)answer["InvoiceResponse"]["Error"]["ErrorCode"]);
                Assert.Null(answer["InvoiceResponse"]["UniqueInvoiceID"]);
            }
        }

        [Fact]
        public void Nalepka_GivesTheHexDigests()
        {
            // These are the standard MD5 and SHA-1 digests of "abc", in lowercase hex.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", fiscal.davcneBlagajneNalepkaMD5("abc"));
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", fiscal.davcneBlagajneNalepkaSHA1("abc"));
        }
    }
}
