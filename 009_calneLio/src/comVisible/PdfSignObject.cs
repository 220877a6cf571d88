using System.Runtime.InteropServices;

namespace calneLio.comVisible
{
    /// <summary>One document of a SignArrayPDF batch: its id, its content, and the error of its signing.</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8A573EE7-0527-4CB6-B9AC-355001504178")]
    public class PdfSignObject : IPdfSignObject
    {
        public string id { get; set; }
        public byte[] byteArrayPdf { get; set; }
        public string error { get; set; }
    }

    /// <summary>A virtual certificate, handed on to the certificate lookup.</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("71233D88-E68A-46CE-8461-CB561137C015")]
    public class DMSVirCertifikata
    {
    }
}
