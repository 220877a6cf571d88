/*
 * Gives COM clients one object for PDF and XML signing, upload, and reading a signature's
 * properties. Base64 overloads decode their input before calling PDFSignerHelper and encode its
 * bytes on the way back. SignArrayPDF runs the single-document signing once for each entry and
 * catches each failure, so the rest of the batch still runs.
 */
using System;
using System.Runtime.InteropServices;
using calneLio.comVisible;

namespace calneLio.service
{
    /// <summary>
    /// The COM class of IPDFSignImpl; each method hands on to PDFSignerHelper, base64 text being
    /// decoded on the way in and encoded on the way out.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E73B8504-EECB-4619-9789-57BE710A1151")]
    public class PDFSignImpl : IPDFSignImpl
    {
        public string SignPDFDocFile(ILocation location, string signReason, string pdfToSignFile)
        {
            return PDFSignerHelper.SignPDFDocFile(location, signReason, pdfToSignFile);
        }

        /// <summary>
        /// Because thumbprint is passed by reference, whatever the helper writes to it reaches the
        /// caller.
        /// </summary>
        public byte[] SignPDFDocFileByteArray(ref string thumbprint, ILocation location, IApperance apperance, byte[] byteArrayPdf, bool useKDP)
        {
            return PDFSignerHelper.SignPDFDocFileByteArray(ref thumbprint, location, apperance, byteArrayPdf, useKDP);
        }

        public string SignPDFDocFileByteArray(ref string thumbprint, ILocation location, IApperance apperance, string base64Pdf, bool useKDP)
        {
            // Invalid base64 throws a FormatException before any signing is attempted.
            return Convert.ToBase64String(PDFSignerHelper.SignPDFDocFileByteArray(ref thumbprint, location, apperance, Convert.FromBase64String(base64Pdf), useKDP));
        }

        public string SignXMLEnveloped(string xmlToSign, string certThumbprint)
        {
            return PDFSignerHelper.SignXMLEnveloped(xmlToSign, certThumbprint);
        }

        public string UploadEMOData(string data, string oznakaObrazca, string bpiIzvajalca, string certThumbprint, string url)
        {
            return PDFSignerHelper.UploadEMOData(data, oznakaObrazca, bpiIzvajalca, certThumbprint, url);
        }

        /// <summary>Signs each document in place; a document that fails keeps its content and gets the message in error.</summary>
        public void SignArrayPDF(ref string thumbprint, ILocation location, IApperance apperance, ref IPdfSignObject[] pdfs, bool useKDP)
        {
            // The same ref thumbprint is passed on for every document, so a value written back
            // while signing one document is the value the next one receives.
            foreach (IPdfSignObject pdf in pdfs)
            {
                try
                {
                    // Each document gets its own copy of the caller's box, because signing converts the box in place.
                    ILocation box = new Location { lowerLeftX = location.lowerLeftX, lowerLeftY = location.lowerLeftY, upperRightX = location.upperRightX, upperRightY = location.upperRightY, mmToPixel = location.mmToPixel, oneBeforeLastPage = location.oneBeforeLastPage, lastPage = location.lastPage, pageNo = location.pageNo };
                    // Only success assigns byteArrayPdf, and error is left untouched, so an error
                    // already set on the object stays.
                    pdf.byteArrayPdf = PDFSignerHelper.SignPDFDocFileByteArray(ref thumbprint, box, apperance, pdf.byteArrayPdf, useKDP);
                }
                catch (Exception ex)
                {
                    // Only the message is kept; the exception's type and stack are dropped.
                    pdf.error = ex.Message;
                }
            }
        }

        public string ShowSignatureProperties(string base64Pdf)
        {
            // The decoded bytes go to the helper, and its text is returned unchanged.
            return PDFSignerHelper.ShowSignatureProperties(Convert.FromBase64String(base64Pdf));
        }

        public string SignPDFDocFileByteArray(string b64EncodedCertPublicKey, DMSVirCertifikata virCertifikata, ILocation location, IApperance apperance, string base64Pdf, bool useKDP)
        {
            // b64EncodedCertPublicKey is passed on still encoded; only the PDF is decoded here.
            return Convert.ToBase64String(PDFSignerHelper.SignPDFDocFileByteArrayVirCert(b64EncodedCertPublicKey, virCertifikata, location, apperance, Convert.FromBase64String(base64Pdf), useKDP));
        }
    }
}
