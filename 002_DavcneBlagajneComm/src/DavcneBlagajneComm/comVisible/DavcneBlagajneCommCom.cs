/*
 * Exposes the fiscal cash-register calls to COM, each in two forms: one takes the certificate from
 * the current user's personal store by thumbprint, and the other loads it from a
 * password-protected file. Echo posts its input unchanged. The business premise and invoice calls
 * go through Prepare, which stamps a new MessageID and the local time into the header, adds
 * ProtectedID for invoices, and wraps the whole request as the payload of a signed token. Send
 * posts that body over client-certificate TLS and returns the JSON text of the answer token's
 * middle segment. The two Nalepka methods return a lowercase hex hash of UTF-8 text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DavcneBlagajneComm.comVisible
{
    /// <summary>
    /// Fiscal cash-register messages to the tax authority: JSON over HTTPS POST with two-way TLS,
    /// business premise and invoice requests signed as RS256 tokens with the same certificate.
    /// davcneBlagejneUrl is the service's base address; each method appends its own path.
    /// </summary>
    [Guid("6E0F3A51-8C2D-4B7E-A1F4-93D5C2B7E018")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DavcneBlagajneCommCom : IDavcneBlagajneCommCom
    {
        private const string EchoPath = "/v1/cash_registers/echo";
        private const string PoslovniProstorPath = "/v1/cash_registers/invoices/register";
        private const string RacunPath = "/v1/cash_registers/invoices";

        /// <summary>
        /// Posts input exactly as given: no header is filled and nothing is signed, but the
        /// certificate still authenticates the TLS connection.
        /// </summary>
        public string davcneBlagajneEcho(string input, string davcneBlagejneUrl, string thumbprint)
        {
            return Post(davcneBlagejneUrl, EchoPath, input, CertificateFromStore(thumbprint));
        }

        /// <summary>
        /// Every call creates a new MessageID and DateTime, so a body from here differs from the
        /// one Send builds, because Send prepares the request again.
        /// </summary>
        public string davcneBlagajnePoslovniProstorPrepare(string input, string thumbprint)
        {
            return Prepare(input, CertificateFromStore(thumbprint), false);
        }

        public string davcneBlagajnePoslovniProstorSend(string input, string davcneBlagejneUrl, string thumbprint)
        {
            // Passing false skips ProtectedID, so a business premise request needs no Invoice
            // object.
            return Send(input, davcneBlagejneUrl, PoslovniProstorPath, CertificateFromStore(thumbprint), false);
        }

        public string davcneBlagajneRacunPrepare(string input, string thumbprint)
        {
            // Passing true computes ProtectedID, so the request's body must hold an Invoice with
            // the fields that ProtectedId reads.
            return Prepare(input, CertificateFromStore(thumbprint), true);
        }

        public string davcneBlagajneRacunSend(string input, string davcneBlagejneUrl, string thumbprint)
        {
            return Send(input, davcneBlagejneUrl, RacunPath, CertificateFromStore(thumbprint), true);
        }

        public string davcneBlagajneEchoProxy(string input, string davcneBlagejneUrl, string certPath, string certPass)
        {
            // Same as davcneBlagajneEcho, except that the certificate and its private key come
            // from the file.
            return Post(davcneBlagejneUrl, EchoPath, input, CertificateFromFile(certPath, certPass));
        }

        public string davcneBlagajnePoslovniProstorPrepareProxy(string input, string certPath, string certPass)
        {
            return Prepare(input, CertificateFromFile(certPath, certPass), false);
        }

        public string davcneBlagajnePoslovniProstorSendProxy(string input, string davcneBlagejneUrl, string certPath, string certPass)
        {
            return Send(input, davcneBlagejneUrl, PoslovniProstorPath, CertificateFromFile(certPath, certPass), false);
        }

        public string davcneBlagajneRacunPrepareProxy(string input, string certPath, string certPass)
        {
            return Prepare(input, CertificateFromFile(certPath, certPass), true);
        }

        public string davcneBlagajneRacunSendProxy(string input, string davcneBlagejneUrl, string certPath, string certPass)
        {
            return Send(input, davcneBlagejneUrl, RacunPath, CertificateFromFile(certPath, certPass), true);
        }

        /// <summary>
        /// Returns 32 lowercase hex characters, and a null input throws from GetBytes.
        /// </summary>
        public string davcneBlagajneNalepkaMD5(string input)
        {
            using (var md5 = MD5.Create())
            {
                return Hex(md5.ComputeHash(Encoding.UTF8.GetBytes(input)));
            }
        }

        /// <summary>
        /// Returns 40 lowercase hex characters.
        /// </summary>
        public string davcneBlagajneNalepkaSHA1(string input)
        {
            using (var sha1 = SHA1.Create())
            {
                return Hex(sha1.ComputeHash(Encoding.UTF8.GetBytes(input)));
            }
        }

        private static X509Certificate2 CertificateFromStore(string thumbprint)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // Spaces are removed, so "AB CD" and "ABCD" both match; validOnly is false, so an
                // expired or untrusted certificate is found as well.
                var found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint.Replace(" ", ""), false);
                if (found.Count == 0)
                {
                    throw new ArgumentException("Certifikata s prstnim odtisom " + thumbprint + " ni v shrambi.");
                }
                // When several certificates match, the first one in the store's order is used.
                return found[0];
            }
            finally
            {
                store.Close();
            }
        }

        private static X509Certificate2 CertificateFromFile(string certPath, string certPass)
        {
            // The Exportable flag lets the loaded private key be exported.
            return new X509Certificate2(certPath, certPass, X509KeyStorageFlags.Exportable);
        }

        /// <summary>
        /// Fills the header (and the invoice's ZOI) of the request in input and returns the request
        /// body: {"token":"compact JWS"}.
        /// </summary>
        private static string Prepare(string input, X509Certificate2 certificate, bool invoice)
        {
            // DateParseHandling.None keeps IssueDateTime as its exact text for ParseExact, and
            // FloatParseHandling.Decimal keeps amounts such as 19.15 from binary rounding.
            var request = JsonConvert.DeserializeObject<JObject>(input, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal });
            // The request's first property holds the body, for example the inner object of
            // {"InvoiceRequest":{...}}; the key's name is not checked, and an empty or non-object
            // value throws.
            var body = (JObject)((JProperty)request.First).Value;
            // An existing Header keeps its other fields; only MessageID and DateTime are
            // overwritten.
            var header = body["Header"] as JObject ?? new JObject();
            header["MessageID"] = Guid.NewGuid().ToString();
            // Local time with second precision and no offset, for example "2015-08-15T10:13:32".
            header["DateTime"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            body["Header"] = header;
            if (invoice)
            {
                // A missing Invoice leaves racun null, and the next line then throws.
                var racun = (JObject)body["Invoice"];
                // ProtectedID is set before signing, so it is part of the signed payload.
                racun["ProtectedID"] = ProtectedId(racun, certificate);
            }
            // The signed payload is the whole request, including its outer wrapper key.
            return new JObject(new JProperty("token", Sign(request, certificate))).ToString(Formatting.None);
        }

        private static string Send(string input, string url, string path, X509Certificate2 certificate, bool invoice)
        {
            // An HTTP error status makes GetResponse inside Post throw a WebException, so control
            // never reaches the parsing step.
            var response = JObject.Parse(Post(url, path, Prepare(input, certificate, invoice), certificate));
            var token = (string)response["token"];
            // From a token "h.p.s" only "p" is decoded and returned as text; an answer without a
            // token throws.
            return Encoding.UTF8.GetString(Base64UrlDecode(token.Split('.')[1]));
        }

        /// <summary>
        /// ZOI: the lowercase MD5 hex of the RSA-SHA256 signature over tax number, issue time
        /// (dd.MM.yyyy HH:mm:ss), invoice number, business premise, device and amount.
        /// </summary>
        private static string ProtectedId(JObject racun, X509Certificate2 certificate)
        {
            var id = (JObject)racun["InvoiceIdentifier"];
            // Any text not in exactly this format throws a FormatException.
            var issued = DateTime.ParseExact((string)racun["IssueDateTime"], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            // The fields are joined without separators. For example, tax number 12345678, issue
            // time 2015-08-15T10:13:32, invoice 11, premise BP1, device ED1 and amount 19.15 give
            // "1234567815.08.2015 10:13:3211BP1ED119.15".
            var data = (string)racun["TaxNumber"] + issued.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture)
                + (string)id["InvoiceNumber"] + (string)id["BusinessPremiseID"] + (string)id["ElectronicDeviceID"]
                + ((decimal)racun["InvoiceAmount"]).ToString("0.00", CultureInfo.InvariantCulture);
            using (var rsa = certificate.GetRSAPrivateKey())
            using (var md5 = MD5.Create())
            {
                // PKCS#1 v1.5 signing is deterministic, so the same data and key always give the
                // same ZOI.
                var signature = rsa.SignData(Encoding.UTF8.GetBytes(data), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                return Hex(md5.ComputeHash(signature));
            }
        }

        private static string Sign(JObject payload, X509Certificate2 certificate)
        {
            // The leading "0" stops a high first hex digit from being read as a negative sign:
            // "80" parses as -128, but "080" parses as 128.
            var serial = BigInteger.Parse("0" + certificate.SerialNumber, NumberStyles.HexNumber);
            var header = new JObject(
                new JProperty("alg", "RS256"),
                new JProperty("subject_name", certificate.Subject),
                new JProperty("issuer_name", certificate.Issuer),
                new JProperty("serial", new JRaw(serial.ToString(CultureInfo.InvariantCulture))));
            // The compact JWS signing input is base64url(header) + "." + base64url(payload).
            var signingInput = Base64UrlEncode(Encoding.UTF8.GetBytes(header.ToString(Formatting.None))) + "."
                + Base64UrlEncode(Encoding.UTF8.GetBytes(payload.ToString(Formatting.None)));
            using (var rsa = certificate.GetRSAPrivateKey())
            {
                // ASCII is enough because base64url text and "." contain only ASCII characters.
                var signature = rsa.SignData(Encoding.ASCII.GetBytes(signingInput), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                return signingInput + "." + Base64UrlEncode(signature);
            }
        }

        private static string Post(string url, string path, string body, X509Certificate2 certificate)
        {
            // ORs Tls12 into the process-wide setting, so protocols already enabled stay enabled
            // and every later request in the process is affected.
            ServicePointManager.SecurityProtocol |= SecurityProtocolTypeExtensions.Tls12;
            var request = (HttpWebRequest)WebRequest.Create(url.TrimEnd('/') + path);
            request.Method = "POST";
            request.ContentType = "application/json; charset=UTF-8";
            request.ClientCertificates.Add(certificate);
            var bytes = Encoding.UTF8.GetBytes(body);
            // The length counts UTF-8 bytes, not characters; "č", for example, takes 2 bytes.
            request.ContentLength = bytes.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static string Hex(byte[] bytes)
        {
            // BitConverter gives "AB-CD", which becomes "abcd".
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        private static string Base64UrlEncode(byte[] bytes)
        {
            // Base64url without padding: "+" and "/" become "-" and "_", and trailing "=" is
            // dropped.
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static byte[] Base64UrlDecode(string text)
        {
            var s = text.Replace('-', '+').Replace('_', '/');
            // Restores the padding: a length of 6 gets (4-2)%4 = 2 "=" signs, and a length of 8
            // gets none.
            return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
        }
    }
}
