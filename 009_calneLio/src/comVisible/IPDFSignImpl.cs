using calneLio.service;
using System.Runtime.InteropServices;

namespace calneLio.comVisible
{
    /// <summary>
    /// The fixed GUID and the member order make up the COM contract clients bind to. Renaming,
    /// reordering or inserting members, or changing the GUID, breaks callers that are already
    /// built. COM has no overloading, so the three SignPDFDocFileByteArray overloads get suffixed
    /// names in declaration order. Moving or adding one renumbers them for COM callers.
    /// </summary>
    [ComVisible(true)]
    [Guid("1C5BD5FB-FF62-40a5-8B1A-22E54795711D")]
    public interface IPDFSignImpl
    {
        /// <summary>
        /// Parametri:
        ///  - pdfToSignFile: cela pot do datoteke
        ///  - signReason: razlog za podpis
        ///  - location: lokacija podpisa
        ///  
        ///Return: pot do podpisane datoteke
        /// </summary>
        string SignPDFDocFile(ILocation location, string signReason, string pdfToSignFile);

        /// <summary>
        /// Parametri:
        ///  - byteArrayPdf: vsebina pdf, ki jo je potrebno podpisati
        /// </summary>
        byte[] SignPDFDocFileByteArray(ref string thumbprint, ILocation location, IApperance apperance, byte[] byteArrayPdf, bool useKDP);

        /// <summary>
        /// Parametri:
        ///  - base64Pdf: base64 zapis pdf ki jo je potrebno podpisati
        /// </summary>
        string SignPDFDocFileByteArray(ref string thumbprint, ILocation location, IApperance apperance, string base64Pdf, bool useKDP);

        /// <summary>
        /// The certificate is picked by thumbprint. This method returns the signed XML as a string.
        /// </summary>
        string SignXMLEnveloped(string xmlToSign, string certThumbprint);

        /// <summary>
        /// COM callers pass these four strings by position. Changing their order silently swaps
        /// their values without a compile error.
        /// </summary>
        string UploadEMOData(string data, // stevilka SARem, datum rem, STimes, T01x, T02x, T09x itd...
                             string oznakaObrazca, // KR-2022-00077
                             string bpiIzvajalca, // Matična številka
                             string certThumbprint, string url);

        /// <summary>
        /// Parametri:
        ///  - pdfs: seznam pdf objektov, ki jih je potrebno podpisati
        /// </summary>
        void SignArrayPDF(ref string thumbprint, ILocation location, IApperance apperance, ref IPdfSignObject[] pdfs, bool useKDP);

        /// <param name="base64Pdf">base64 string dokumenta</param>
        /// <returns>base64 lastnsoti podpisov</returns>
        string ShowSignatureProperties(string base64Pdf);

        /// <param name="b64EncodedCertPublicKey">javni kljuc za sifriranje</param>
        /// <param name="virCertifikata">virtualni certifikat s podatki nabalca</param>
        /// <param name="location">lokacija podpisa</param>
        /// <param name="apperance">izgled vidnega podpisa</param>
        /// <param name="base64Pdf">base64 datoteka, ki jo je potrebno podpisati</param>
        /// <returns>base64 podpisan dokument</returns>
        string SignPDFDocFileByteArray(string b64EncodedCertPublicKey, DMSVirCertifikata virCertifikata, ILocation location, IApperance apperance, string base64Pdf, bool useKDP);
    }
}
