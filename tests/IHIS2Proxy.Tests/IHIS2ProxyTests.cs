/*
 * Drives C_IHIS2Proxy through its calls, each returning a status code and filling an XML answer by
 * ref. The codes are 0 for success, 2 for a blank server, 3 for a handle that is unknown or
 * already logged out, and 4 when the element to sign is absent. Login hands out a session handle
 * in the answer's Handle element, and GetData, SetData and Logout take that handle.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using IHIS2Proxy;
using Xunit;

namespace IHIS2Proxy.Tests
{
    public class IHIS2ProxyTests
    {
        private readonly I_IHIS2Proxy proxy = new C_IHIS2Proxy();

        /// <summary>
        /// Logs in, asserting status 0, and returns the handle parsed from the answer.
        /// </summary>
        private int Login()
        {
            string xml = null;
            Assert.Equal(0, proxy.Login("card.example.test", 8443, ref xml));
            return int.Parse(XElement.Parse(xml).Element("Handle").Value);
        }

        [Fact]
        public void LoginAndLogout_OpenAndEndASession()
        {
            string xml = null;
            Assert.Equal(0, proxy.Login("card.example.test", 8443, ref xml));
            var login = XElement.Parse(xml);
            Assert.Equal("card.example.test", login.Element("Server").Value);
            Assert.Equal("8443", login.Element("Port").Value);
            int handle = int.Parse(login.Element("Handle").Value);

            Assert.Equal(0, proxy.Logout(handle, ref xml));
            Assert.Equal(handle.ToString(), XElement.Parse(xml).Element("Handle").Value);
            // The handle is gone after logout.
            Assert.Equal(3, proxy.Logout(handle, ref xml));
        }

        [Fact]
        public void Login_EmptyServer_IsRefused()
        {
            string xml = null;
            Assert.Equal(2, proxy.Login(" ", 8443, ref xml));
            Assert.Equal("2", XElement.Parse(xml).Element("Code").Value);
        }

        [Fact]
        public void GetDataAndSetData_AnswerTheRequest_EvenWhenLong()
        {
            int handle = Login();
            string xml = null;
            // Holds 20000 copies of 'š' at two bytes each in UTF-8, so the note alone is 40000
            // bytes of non-ASCII text that must come back unchanged.
            var request = "<GetData><Note>" + new string('š', 20000) + "</Note></GetData>";

            Assert.Equal(0, proxy.GetData(handle, request, ref xml));
            // The request is echoed inside the Request element; DisableFormatting compares it
            // without added whitespace.
            Assert.Equal(request, XElement.Parse(xml).Element("Request").FirstNode.ToString(SaveOptions.DisableFormatting));

            Assert.Equal(0, proxy.SetData(handle, "<SetData><Value>1</Value></SetData>", ref xml));
            Assert.Equal("SetDataResponse", XElement.Parse(xml).Name.LocalName);
            proxy.Logout(handle, ref xml);
        }

        [Fact]
        public void GetDataAndSetData_UnknownHandle_AreRefused()
        {
            string xml = null;
            // Handle 999 was never issued by Login.
            Assert.Equal(3, proxy.GetData(999, "<GetData/>", ref xml));
            Assert.Equal(3, proxy.SetData(999, "<SetData/>", ref xml));
        }

        [Fact]
        public void VerifySystem_ReportsTheVerificationType()
        {
            string xml = null;
            Assert.Equal(0, proxy.VerifySystem(7, ref xml));
            Assert.Equal("7", XElement.Parse(xml).Element("VerificationType").Value);
        }

        [Fact]
        public void GetKZZAndReaderStates_ReportTheReaderWithACard()
        {
            string xml = null;
            // summary starts at -1 so the later assertion proves the call set it.
            int summary = -1;
            Assert.Equal(0, proxy.GetKZZ(ref xml));
            Assert.Contains("<CardPresent>1</CardPresent>", xml);

            Assert.Equal(0, proxy.GetSmartCardReaderStates(ref xml, ref summary));
            Assert.Equal(1, summary);
            Assert.Equal(2, XElement.Parse(xml).Elements("Reader").Count());
        }

        [Fact]
        public void ListCertificates_NamesTheCertificates()
        {
            string list = null;
            Assert.Equal(0, proxy.ListCertificates(ref list));
            Assert.Contains("<Certificate>IHIS2 Stand-in Signing</Certificate>", list);
        }

        [Fact]
        public void SignXMLElement_AddsASignatureOverTheElementContent()
        {
            string xml = null;
            Assert.Equal(0, proxy.SignXMLElement("<Doc><Body>Podatki</Body></Doc>", "Body", "IHIS2 Stand-in Signing", ref xml));
            var signature = XElement.Parse(xml).Element("Body").Element("Signature");
            // The digest is the FNV-1a hash of the element's text, not of its markup.
            Assert.Equal(Fnv1a64("Podatki"), signature.Element("DigestValue").Value);

            // Status 4 when the document has no element of that name.
            Assert.Equal(4, proxy.SignXMLElement("<Doc/>", "Body", "IHIS2 Stand-in Signing", ref xml));
        }

        /// <summary>
        /// 64-bit FNV-1a starts from the offset basis, and for each UTF-8 byte XORs it in and then
        /// multiplies by the prime, wrapping mod 2^64. The result is 16 lowercase hex digits.
        /// </summary>
        private static string Fnv1a64(string text)
        {
            ulong h = 14695981039346656037UL;
            foreach (byte b in Encoding.UTF8.GetBytes(text)) { h ^= b; h *= 1099511628211UL; }
            return h.ToString("x16");
        }
    }
}
