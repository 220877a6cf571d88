using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace calneLio
{
    internal class EMOUploader : IEMOUploader, IDisposable
    {
        private const int maxInt = Int32.MaxValue;
        public void Dispose()
        {
            if (_EMOClient != null)
            {
                _EMOClient = null;
            }
        }
        private static calneLio.EMO_paketnaOddajaWS.PaketnaOddajaWSClient _EMOClient;
        protected virtual calneLio.EMO_paketnaOddajaWS.PaketnaOddajaWSClient EMOClient
        {
            get
            {
                // The client is shared through a static field, so every uploader reuses one
                // channel until it closes or faults, or another url or certificate is asked for,
                // and only then is it rebuilt.
                if(_EMOClient == null || _EMOClient.State == CommunicationState.Closed || _EMOClient.State == CommunicationState.Closing || _EMOClient.State == CommunicationState.Faulted
                    || _EMOClient.Endpoint.Address.Uri != new Uri(Url) || _EMOClient.ClientCredentials.ClientCertificate.Certificate != EmoCert)
                {
                    BasicHttpBinding httpBinding = new BasicHttpBinding();
                    httpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                    httpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
                    // Raising the message and reader quotas to Int32.MaxValue keeps large package
                    // responses from being rejected by the default binding limits.
                    httpBinding.MaxReceivedMessageSize = maxInt;
                    httpBinding.ReaderQuotas.MaxArrayLength = httpBinding.ReaderQuotas.MaxBytesPerRead = httpBinding.ReaderQuotas.MaxDepth = httpBinding.ReaderQuotas.MaxNameTableCharCount = httpBinding.ReaderQuotas.MaxStringContentLength = maxInt;

                    EndpointAddress endPointURL = new EndpointAddress(Url);
                    _EMOClient = new EMO_paketnaOddajaWS.PaketnaOddajaWSClient(httpBinding, endPointURL);

                    // The certificate is read from the static EmoCert when a new client is built.
                    _EMOClient.ClientCredentials.ClientCertificate.Certificate = EmoCert;
                }
                return _EMOClient;
            }
        }
        protected static X509Certificate2 EmoCert { get; set; }
        protected static string Url { get; set; }
        /// <summary>
        /// Serializes a service response to UTF-8 XML text, without a byte-order mark. A null
        /// response gives an empty string.
        /// </summary>
        private static string toXml(object response)
        {
            string xml = "";
            if (response != null)
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, new UTF8Encoding(false)))
                    {

                        XmlSerializer serializer = new XmlSerializer(response.GetType());
                        xmlTextWriter.WriteStartDocument();
                        serializer.Serialize(xmlTextWriter, response);
                        xmlTextWriter.Close();
                    }

                    // The writer is closed before the buffer is read so that all buffered output
                    // has reached the stream.
                    xml = Encoding.UTF8.GetString(memoryStream.ToArray());
                    memoryStream.Close();
                }
            }
            return xml;
        }
        /// <summary>
        /// Url and EmoCert are set before EMOClient is read, because a newly built client takes
        /// both from these static properties.
        /// </summary>
        string IEMOUploader.UploadData(string data, string oznakaObrazca, string bpiIzvajalca, X509Certificate2 cert, string url)
        {
            Url = url;
            EmoCert = cert;
            return toXml(EMOClient.oddajPaket(oznakaObrazca, bpiIzvajalca, data));
        }
    }
}
