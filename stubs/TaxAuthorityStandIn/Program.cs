// Stand-in for the tax authority's fiscal cash-register service, which can't be had here. A console
// HTTPS server on 127.0.0.1 that asks for the client certificate and answers the three paths:
//   /v1/cash_registers/echo               {"EchoRequest":x} -> {"EchoResponse":x}
//   /v1/cash_registers/invoices/register  {"token":JWS} with a BusinessPremiseRequest
//   /v1/cash_registers/invoices           {"token":JWS} with an InvoiceRequest
// It checks that a token is RS256-signed with the client's TLS certificate (else error S003) and
// that the payload has the expected shape (else S002), and answers with a token signed by its own
// key: the response Header, for an invoice a new UniqueInvoiceID (EOR), or an Error.
// Usage: TaxAuthorityStandIn.exe PORT SERVER.pfx PASSWORD
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TaxAuthorityStandIn
{
    public static class Program
    {
        private static X509Certificate2 serverCertificate;

        public static void Main(string[] args)
        {
            serverCertificate = new X509Certificate2(args[1], args[2], X509KeyStorageFlags.Exportable);
            StandIns.HttpsStandIn.Serve("Tax authority stand-in", int.Parse(args[0]), serverCertificate, "application/json; charset=UTF-8", Answer);
        }

        private static string Answer(string path, string body, X509Certificate2 clientCertificate, out int status)
        {
            status = 200;
            if (path == "/v1/cash_registers/echo")
            {
                var echo = JObject.Parse(body);
                return new JObject(new JProperty("EchoResponse", echo["EchoRequest"])).ToString(Formatting.None);
            }
            string kind = path == "/v1/cash_registers/invoices/register" ? "BusinessPremise" : path == "/v1/cash_registers/invoices" ? "Invoice" : null;
            if (kind == null)
            {
                status = 404;
                return "{}";
            }
            var response = new JObject(new JProperty("Header", new JObject(
                new JProperty("MessageID", Guid.NewGuid().ToString()),
                new JProperty("DateTime", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")))));
            string error = Check(kind, body, clientCertificate);
            if (error != null)
            {
                response["Error"] = new JObject(new JProperty("ErrorCode", error.Substring(0, 4)), new JProperty("ErrorMessage", error.Substring(5)));
            }
            else if (kind == "Invoice")
            {
                response["UniqueInvoiceID"] = Guid.NewGuid().ToString();
            }
            var payload = new JObject(new JProperty(kind + "Response", response));
            return new JObject(new JProperty("token", Sign(payload))).ToString(Formatting.None);
        }

        // Returns null when the request is good, else "CODE message".
        private static string Check(string kind, string body, X509Certificate2 clientCertificate)
        {
            string[] parts;
            JObject payload;
            try
            {
                parts = ((string)JObject.Parse(body)["token"]).Split('.');
                var header = JObject.Parse(Encoding.UTF8.GetString(Base64UrlDecode(parts[0])));
                if ((string)header["alg"] != "RS256")
                {
                    return "S002 Nepodprt algoritem podpisa";
                }
                payload = JObject.Parse(Encoding.UTF8.GetString(Base64UrlDecode(parts[1])));
            }
            catch (Exception)
            {
                return "S002 Sporocilo ni v skladu s shemo JSON";
            }
            using (var rsa = clientCertificate.GetRSAPublicKey())
            {
                if (!rsa.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), Base64UrlDecode(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                {
                    return "S003 Napacen podpis";
                }
            }
            var request = payload[kind + "Request"] as JObject;
            var content = request?[kind] as JObject;
            // Only the presence of these few fields is checked, not their values or the rest of
            // the payload.
            if (request?["Header"]?["MessageID"] == null || request["Header"]["DateTime"] == null || content == null
                || (kind == "Invoice" && (content["ProtectedID"] == null || content["TaxNumber"] == null || content["InvoiceIdentifier"] == null))
                || (kind == "BusinessPremise" && (content["TaxNumber"] == null || content["BusinessPremiseID"] == null)))
            {
                return "S002 Sporocilo ni v skladu s shemo JSON";
            }
            return null;
        }

        private static string Sign(JObject payload)
        {
            var header = new JObject(new JProperty("alg", "RS256"), new JProperty("subject_name", serverCertificate.Subject),
                new JProperty("issuer_name", serverCertificate.Issuer), new JProperty("serial", serverCertificate.SerialNumber));
            var input = Base64UrlEncode(Encoding.UTF8.GetBytes(header.ToString(Formatting.None))) + "." + Base64UrlEncode(Encoding.UTF8.GetBytes(payload.ToString(Formatting.None)));
            using (var rsa = serverCertificate.GetRSAPrivateKey())
            {
                return input + "." + Base64UrlEncode(rsa.SignData(Encoding.ASCII.GetBytes(input), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
        }

        private static string Base64UrlEncode(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static byte[] Base64UrlDecode(string text)
        {
            var s = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
        }
    }
}
