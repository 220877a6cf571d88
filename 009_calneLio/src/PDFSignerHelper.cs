/*
 * Signs documents with a certificate found by a shared static lookup. PDFs get a visible, detached
 * CMS signature hashed with SHA-256 through iTextSharp, and XML gets an enveloped XML-DSig
 * signature. Uploads to the EMO service go through EMOUploader with the same certificate. Each
 * entry point first stores its selectors (thumbprint, certificate value, virtual certificate, KDP
 * flag) in static fields, then reads Cert, whose getter runs the lookup with them, and then works
 * with the cert field the lookup filled; the signing methods clear Cert in a finally block so the
 * next call looks it up again. The PDF paths share one sequence: pick the page, default and
 * convert the box, build layer text and font, sign, then copy the signed bytes out with ReadFully.
 */
using iTextSharp.text.pdf.security;
using Org.BouncyCastle.X509;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace calneLio
{
    internal class PDFSignerHelper
    {
        /// <summary>
        /// Selects the certificate by thumbprint. It is passed to the lookup by reference, so it
        /// keeps whatever value the lookup leaves there, and entry points that don't assign it run
        /// with the value an earlier call set.
        /// </summary>
        private static string thumbprint;
        /// <summary>
        /// Base64 certificate value, assigned only by the virtual-certificate overload and also
        /// handed to the lookup by reference, so it stays set for later calls.
        /// </summary>
        private static string certValue;
        protected static string Thumbprint
        {
            get { return thumbprint; }
            set { thumbprint = value; }
        }
        protected static string CertValue
        {
            get { return certValue; }
            set { certValue = value; }
        }
        /// <summary>
        /// Passed to the lookup on every Cert read; only the byte-array overloads and the
        /// virtual-certificate overload assign it, so the other entry points use the last value,
        /// which is true until first set.
        /// </summary>
        private static bool bUseKDP = true;
        /// <summary>
        /// Signs a PDF file read from disk and returns it as Base64. It sets no selector itself, so
        /// the lookup runs with whatever Thumbprint, CertValue, KDP flag and VirCert earlier calls
        /// left. The box goes on the last page under the field name Signature, and negative
        /// coordinates are not defaulted here, unlike the byte-array overloads.
        /// </summary>
        internal static string SignPDFDocFile(comVisible.ILocation location, string signReason, string pdfToSignFile)
        {
            iTextSharp.text.pdf.PdfReader pdfReader = null;
            try
            {
                X509CertificateParser certParser = new X509CertificateParser();
                // Reading Cert runs the lookup; the lines after this use the cert field it filled
                // instead of reading Cert again, which would repeat the lookup. The two messages
                // tell apart a thumbprint that matched nothing from no thumbprint at all.
                if (Cert == null)
                {
                    if (!string.IsNullOrEmpty(Thumbprint))
                    {
                        throw new Exception("Na postaji ni izbranega certifikata za podpisovanje!");
                    }
                    else
                    {
                        throw new Exception("Na postaji ni nobenega certifikata za podpisovanje!");
                    }
                }
                // The chain holds only the signer's certificate, converted to BouncyCastle form
                // from its DER bytes; no intermediate certificates are added.
                Org.BouncyCastle.X509.X509Certificate[] objCertificateChain = new Org.BouncyCastle.X509.X509Certificate[1]{
                certParser.ReadCertificate(cert.RawData)
                };
                // Hashes with SHA-256 and signs with the certificate's private key.
                IExternalSignature externalSignature = new X509Certificate2Signature(cert, "SHA-256");

                pdfReader = new iTextSharp.text.pdf.PdfReader(pdfToSignFile);
                MemoryStream tempMemoryStream = new MemoryStream();
                // The null character keeps the source PDF's version; the signed output is written
                // into tempMemoryStream.
                iTextSharp.text.pdf.PdfStamper stamper = iTextSharp.text.pdf.PdfStamper.CreateSignature(pdfReader,
                                                                                                        tempMemoryStream,
                                                                                                        '\0');
                iTextSharp.text.pdf.PdfSignatureAppearance appearance = stamper.SignatureAppearance;
                appearance.Reason = signReason;
                // With mmToPixel set, the box is taken as millimetres and turned into PDF points
                // before it is used.
                if (location.mmToPixel)
                {
                    CorrectLocation(ref location);
                }
                // Convert.ToInt32 rounds each coordinate to the nearest whole point.
                appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(Convert.ToInt32(location.lowerLeftX), Convert.ToInt32(location.lowerLeftY), Convert.ToInt32(location.upperRightX), Convert.ToInt32(location.upperRightY)), pdfReader.NumberOfPages, "Signature");

                // No CRL, OCSP or timestamp client is given, and the size estimate 0 leaves the
                // space reservation to the library, so the signature carries no revocation data
                // and no trusted time.
                iTextSharp.text.pdf.security.MakeSignature.SignDetached(appearance,
                                                                        externalSignature,
                                                                        objCertificateChain,
                                                                        null,
                                                                        null,
                                                                        null,
                                                                        0,
                                                                        iTextSharp.text.pdf.security.CryptoStandard.CMS);
                // Originalout is the stream given to CreateSignature; its bytes are copied into a
                // fresh stream rewound to 0 so that ReadFully reads the whole document.
                MemoryStream pdfWithSignature = new MemoryStream(((MemoryStream)appearance.Originalout).ToArray());
                pdfWithSignature.Seek(0, SeekOrigin.Begin);
                stamper.Close();
                // The caller receives the complete signed PDF as Base64 text.
                return Convert.ToBase64String(ReadFully(pdfWithSignature));
            }
            finally
            {
                // Clearing the certificate in finally makes the next call look it up again,
                // whether this call succeeded or threw; the reader lets go of the file either way.
                Cert = null;
                if (pdfReader != null)
                {
                    pdfReader.Close();
                }
            }
        }
        /// <summary>
        /// Reports every signature in a PDF as text: for each signature name, the subject of each
        /// certificate it carries, then sign date, location and reason, each line ending in \n. A
        /// PDF with no signatures gives one message instead of an empty string.
        /// </summary>
        internal static string ShowSignatureProperties(byte[] byteArrayPdf)
        {
            StringBuilder builder = new StringBuilder();
            iTextSharp.text.pdf.AcroFields af = new iTextSharp.text.pdf.PdfReader(byteArrayPdf).AcroFields;
            List<string> names = af.GetSignatureNames();
            if (names.Count == 0)
            {
                builder.Append("Na dokumentu ne najdem podatkov o digitalnem podpisu!");
            }
            else
            {
                for (int k = 0; k < names.Count; ++k)
                {
                    string name = names[k];
                    // VerifySignature parses the signature of that field; only its fields are
                    // reported here, not the outcome of verification.
                    iTextSharp.text.pdf.security.PdfPKCS7 pk = af.VerifySignature(name);
                    foreach (Org.BouncyCastle.X509.X509Certificate item in pk.Certificates)
                    {
                        builder.AppendFormat("Podatki certifikata: {0}\n", item.CertificateStructure.Subject.ToString());
                    }
                    builder.AppendFormat("Podpisano dne: {0}\n", pk.SignDate);
                    builder.AppendFormat("Lokacija: {0}\n", pk.Location);
                    builder.AppendFormat("Razlog: {0}\n", pk.Reason);
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Encodes the image to bytes with ImageConverter so that iTextSharp's Image.GetInstance
        /// can read it; used for the embedded logo resource.
        /// </summary>
        private static byte[] ImageToByte(Image img)
        {
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
        /// <summary>
        /// Backing field the lookup fills by reference; the signing code reads it directly after a
        /// single Cert read, so the lookup runs once per call.
        /// </summary>
        protected static X509Certificate2 cert;
        protected static X509Certificate2 Cert
        {
            // Each read calls FindCertificate with the cert, thumbprint and certValue fields by
            // reference plus the KDP flag and VirCert, then returns whatever the field holds, null
            // when nothing was found. The setter only writes the field, which is how the finally
            // blocks clear it.
            get
            {
                CryptoApi.CertClass.FindCertificate(ref cert, ref thumbprint, ref certValue, bUseKDP, VirCert);
                return cert;
            }
            set { cert = value; }
        }
        /// <summary>
        /// Virtual certificate handed to the lookup; only SignPDFDocFileByteArrayVirCert assigns
        /// it, and it stays set for later calls.
        /// </summary>
        protected static comVisible.DMSVirCertifikata VirCert { get; set; }
        /// <summary>
        /// Signs a PDF given as bytes with a certificate chosen by thumbprint and returns the
        /// signed bytes. The appearance decides layer name, which certificate lines are drawn,
        /// font, reason, location and logo; the location decides page and box. Defaults are written
        /// back into both objects, so the caller sees them changed.
        /// </summary>
        internal static byte[] SignPDFDocFileByteArray(ref string thumbprint,
                                                comVisible.ILocation location,
                                                comVisible.IApperance myApperance,
                                                byte[] byteArrayPdf, bool useKDP)
        {
            try
            {
                bUseKDP = useKDP;
                Thumbprint = thumbprint;
                X509CertificateParser certParser = new X509CertificateParser();
                if (Cert == null)
                {
                    if (!string.IsNullOrEmpty(Thumbprint))
                    {
                        throw new Exception("Na postaji ni izbranega certifikata za podpisovanje!");
                    }
                    else
                    {
                        throw new Exception("Na postaji ni nobenega certifikata za podpisovanje!");
                    }
                }

                Org.BouncyCastle.X509.X509Certificate[] objCertificateChain = new Org.BouncyCastle.X509.X509Certificate[1]{
                certParser.ReadCertificate(cert.RawData)
                };
                iTextSharp.text.pdf.security.IExternalSignature externalSignature = new iTextSharp.text.pdf.security.X509Certificate2Signature(cert, "SHA-256");

                iTextSharp.text.pdf.PdfReader pdfReader = new iTextSharp.text.pdf.PdfReader(byteArrayPdf);

                // An empty layer name falls back to Podpis, stored into the caller's appearance
                // object.
                if (string.IsNullOrEmpty(myApperance.LayerName))
                {
                    myApperance.LayerName = "Podpis";
                }
                int signPage = 1;
                // Page choice order: one page before last, then last page, then pageNo when it is
                // positive, otherwise page 1. With a one-page document the first option gives page
                // 1.
                if (location.oneBeforeLastPage)
                {
                    // For a 5-page document this picks page 4.
                    signPage = Math.Max(1, pdfReader.NumberOfPages - 1);
                }
                else if (location.lastPage)
                {
                    signPage = pdfReader.NumberOfPages;
                }
                else if (location.pageNo > 0)
                {
                    // pageNo is used as given; zero or negative values leave page 1.
                    signPage = location.pageNo;
                }
                //Če se uporablja na zadnji strani sta sicer x in y prazna
                if (location.lowerLeftX < 0)
                {
                    // A negative coordinate counts as unset, and each is replaced on its own, so a
                    // fully unset box runs from (12,12) to (90,90). The values are written into
                    // the caller's location and, with mmToPixel, are also taken as millimetres.
                    location.lowerLeftX = 12;
                }
                if (location.lowerLeftY < 0)
                {
                    location.lowerLeftY = 12;
                }
                if (location.upperRightX < 0)
                {
                    location.upperRightX = 90;
                }
                if (location.upperRightY < 0)
                {
                    location.upperRightY = 90;
                }
                iTextSharp.text.pdf.PdfStamper stamper;
                // The signed output ends up in this stream, which Originalout later returns.
                MemoryStream tempMemoryStream = new MemoryStream();

                stamper = iTextSharp.text.pdf.PdfStamper.CreateSignature(pdfReader,
                                                                         tempMemoryStream,
                                                                         '\0');
                iTextSharp.text.pdf.PdfSignatureAppearance appearance = stamper.SignatureAppearance;
                // Conversion runs after the defaults, so a default box of 12,12,90,90 mm becomes
                // 34,34,255,255 points.
                if (location.mmToPixel)
                {
                    CorrectLocation(ref location);
                }
                // The layer name becomes the signature field name, and signPage picks the page it
                // is drawn on.
                appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(Convert.ToInt32(location.lowerLeftX), Convert.ToInt32(location.lowerLeftY), Convert.ToInt32(location.upperRightX), Convert.ToInt32(location.upperRightY)), signPage, myApperance.LayerName);

                // The layer text is built line by line from the appearance flags, each line ending
                // in a new line; with no flags set it stays empty.
                string tekst = "";
                if (myApperance.showSigner)
                {
                    // Signing for someone else needs both the flag and a non-empty originalSigner;
                    // then the first line names the original signer after ZA and a second line
                    // names the certificate holder.
                    if (myApperance.signInTheNameOf && !string.IsNullOrEmpty(myApperance.originalSigner))
                    {
                        tekst = "\"ZA\" " + myApperance.originalSigner + "\r\nPodpisal : " + cert.GetNameInfo(X509NameType.SimpleName, false) + Environment.NewLine;
                    }
                    else
                    {
                        tekst = "Podpisnik: " + cert.GetNameInfo(X509NameType.SimpleName, false) + Environment.NewLine;
                    }
                }
                if (myApperance.showIssuer)
                {
                    // GetNameInfo with true reads the issuer's simple name rather than the
                    // subject's.
                    tekst += "Izdajatelj: " + cert.GetNameInfo(X509NameType.SimpleName, true) + Environment.NewLine;
                }
                if (myApperance.showSerial)
                {
                    tekst +=
                        "Številka certifikata: " + cert.SerialNumber + Environment.NewLine;
                }
                if (myApperance.showValidity)
                {
                    tekst +=
                        "Potek veljavnosti: " + Convert.ToString(cert.NotAfter) + Environment.NewLine;
                }
                if (myApperance.showSignTime)
                {
                    // The time shown is the local clock when the text is built, formatted by the
                    // current culture.
                    tekst +=
                        "Podpisano: " + Convert.ToString(DateTime.Now) + Environment.NewLine;
                }
                // Reason and location are set only when non-empty, so empty values leave the
                // appearance's own defaults in place.
                if (!string.IsNullOrEmpty(myApperance.Namen))
                {
                    appearance.Reason = myApperance.Namen;
                }
                if (!string.IsNullOrEmpty(myApperance.Lokacija))
                {
                    appearance.Location = myApperance.Lokacija;
                }

                iTextSharp.text.pdf.BaseFont baseFont;
                // A blank name uses the built-in Times-Roman with the Cp1250 code page, which
                // covers the Central European letters in the text. Each listed name, compared
                // without regard to case, loads a TrueType file from the Windows fonts folder with
                // Identity-H encoding, and any other name throws.
                if (string.IsNullOrWhiteSpace(myApperance.fontName))
                {
                    baseFont = iTextSharp.text.pdf.BaseFont.CreateFont("Times-Roman", "Cp1250", false);
                }
                else if (myApperance.fontName.ToUpper() == ("Arial").ToUpper())
                {
                    baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(@"c:\Windows\Fonts\arial.ttf", "Identity-H", false);
                }
                else if (myApperance.fontName.ToUpper() == ("Arial Narrow").ToUpper())
                {
                    baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(@"c:\Windows\Fonts\ARIALN.ttf", "Identity-H", false);
                }
                else if (myApperance.fontName.ToUpper() == ("calibri").ToUpper())
                {
                    baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(@"c:\Windows\Fonts\calibri.ttf", "Identity-H", false);
                }
                else if (myApperance.fontName.ToUpper() == ("Courier New").ToUpper())
                {
                    baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(@"c:\Windows\Fonts\cour.ttf", "Identity-H", false);
                }
                else if (myApperance.fontName.ToUpper() == ("tahoma").ToUpper())
                {
                    baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(@"c:\Windows\Fonts\tahoma.ttf", "Identity-H", false);
                }
                else if (myApperance.fontName.ToUpper() == ("Times New Roman").ToUpper())
                {
                    baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(@"c:\Windows\Fonts\times.ttf", "Identity-H", false);
                }
                else if (myApperance.fontName.ToUpper() == ("verdana").ToUpper())
                {
                    baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(@"c:\Windows\Fonts\verdana.ttf", "Identity-H", false);
                }
                else
                {
                    throw new Exception("Fonta (" + myApperance.fontName + ") za podpisno komponento ne podpiramo!!!");
                }

                iTextSharp.text.Font font = new iTextSharp.text.Font(baseFont);
                // The size comes from the appearance's font value.
                font.Size = myApperance.font;
                appearance.Layer2Font = font;
                appearance.Layer2Text = tekst;

                // Only the exact name Solrivik adds the embedded logo; any other value leaves the
                // signature without an image.
                if (myApperance.ImageName == "Solrivik")
                {
                    appearance.Image = iTextSharp.text.Image.GetInstance(ImageToByte(Properties.Resources.SRC_bravinex_logo));
                }

                iTextSharp.text.pdf.security.MakeSignature.SignDetached(appearance,
                                                                        externalSignature,
                                                                        objCertificateChain,
                                                                        null,
                                                                        null,
                                                                        null,
                                                                        0,
                                                                        CryptoStandard.CMS);
                MemoryStream pdfWithSignature = new MemoryStream(((MemoryStream)appearance.Originalout).ToArray());
                pdfWithSignature.Seek(0, SeekOrigin.Begin);
                stamper.Close();
                // Returns the raw signed PDF bytes; unlike SignPDFDocFile, nothing is
                // Base64-encoded.
                return ReadFully(pdfWithSignature);
            }
            finally
            {
                // Only the certificate is cleared; Thumbprint keeps the value this call set.
                Cert = null;
            }
        }

        /// <summary>
        /// Follows the appearance-based overload, but the certificate is picked by a Base64
        /// certificate value and a virtual certificate instead of by thumbprint, and the font is
        /// fixed. Thumbprint isn't assigned here, so the lookup still sees the last thumbprint, and
        /// the choice of error message depends on it.
        /// </summary>
        internal static byte[] SignPDFDocFileByteArrayVirCert(string b64EncodedCertPublicKey, comVisible.DMSVirCertifikata virCertifikata, comVisible.ILocation location,
                                                comVisible.IApperance apperance,
                                                byte[] byteArrayPdf, bool useKDP)
        {
            try
            {
                bUseKDP = useKDP;
                VirCert = virCertifikata;
                CertValue = b64EncodedCertPublicKey;
                X509CertificateParser certParser = new X509CertificateParser();
                if (Cert == null)
                {
                    if (!string.IsNullOrEmpty(Thumbprint))
                    {
                        throw new Exception("Na postaji ni izbranega certifikata za podpisovanje!");
                    }
                    else
                    {
                        throw new Exception("Na postaji ni nobenega certifikata za podpisovanje!");
                    }
                }

                Org.BouncyCastle.X509.X509Certificate[] objCertificateChain = new Org.BouncyCastle.X509.X509Certificate[1]{
                certParser.ReadCertificate(cert.RawData)
                };
                iTextSharp.text.pdf.security.IExternalSignature externalSignature = new iTextSharp.text.pdf.security.X509Certificate2Signature(cert, "SHA-256");

                iTextSharp.text.pdf.PdfReader pdfReader = new iTextSharp.text.pdf.PdfReader(byteArrayPdf);

                if (string.IsNullOrEmpty(apperance.LayerName))
                {
                    apperance.LayerName = "Podpis";
                }
                int signPage = 1;
                if (location.oneBeforeLastPage)
                {
                    // On a 3-page document this picks page 2.
                    signPage = Math.Max(1, pdfReader.NumberOfPages - 1);
                }
                else if (location.lastPage)
                {
                    signPage = pdfReader.NumberOfPages;
                }
                else if (location.pageNo > 0)
                {
                    signPage = location.pageNo;
                }
                //Če se uporablja na zadnji strani sta sicer x in y prazna
                if (location.lowerLeftX < 0)
                {
                    // Negative means unset; the defaults match the other byte-array overloads and
                    // are written back into location.
                    location.lowerLeftX = 12;
                }
                if (location.lowerLeftY < 0)
                {
                    location.lowerLeftY = 12;
                }
                if (location.upperRightX < 0)
                {
                    location.upperRightX = 90;
                }
                if (location.upperRightY < 0)
                {
                    location.upperRightY = 90;
                }
                iTextSharp.text.pdf.PdfStamper stamper;
                MemoryStream tempMemoryStream = new MemoryStream();

                stamper = iTextSharp.text.pdf.PdfStamper.CreateSignature(pdfReader,
                                                                         tempMemoryStream,
                                                                         '\0');
                iTextSharp.text.pdf.PdfSignatureAppearance appearance = stamper.SignatureAppearance;
                if (location.mmToPixel)
                {
                    CorrectLocation(ref location);
                }
                appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(Convert.ToInt32(location.lowerLeftX),
                                                                            Convert.ToInt32(location.lowerLeftY),
                                                                            Convert.ToInt32(location.upperRightX),
                                                                            Convert.ToInt32(location.upperRightY)),
                                                                            signPage, apperance.LayerName);

                string tekst = "";
                if (apperance.showSigner)
                {
                    if (apperance.signInTheNameOf && !string.IsNullOrEmpty(apperance.originalSigner))
                    {
                        tekst = "\"ZA\" " + apperance.originalSigner + "\r\nPodpisal : " + cert.GetNameInfo(X509NameType.SimpleName, false) + Environment.NewLine;
                    }
                    else
                    {
                        tekst = "Podpisnik: " + cert.GetNameInfo(X509NameType.SimpleName, false) + Environment.NewLine;
                    }
                }
                if (apperance.showIssuer)
                {
                    tekst += "Izdajatelj: " + cert.GetNameInfo(X509NameType.SimpleName, true) + Environment.NewLine;
                }
                if (apperance.showSerial)
                {
                    tekst +=
                        "Številka certifikata: " + cert.SerialNumber + Environment.NewLine;
                }
                if (apperance.showValidity)
                {
                    tekst +=
                        "Potek veljavnosti: " + Convert.ToString(cert.NotAfter) + Environment.NewLine;
                }
                if (apperance.showSignTime)
                {
                    tekst +=
                        "Podpisano: " + Convert.ToString(DateTime.Now) + Environment.NewLine;
                }
                if (!string.IsNullOrEmpty(apperance.Namen))
                {
                    appearance.Reason = apperance.Namen;
                }
                if (!string.IsNullOrEmpty(apperance.Lokacija))
                {
                    appearance.Location = apperance.Lokacija;
                }

                // fontName is not consulted here: the font is always Times-Roman with Cp1250, at
                // the appearance's size.
                iTextSharp.text.pdf.BaseFont baseFont = iTextSharp.text.pdf.BaseFont.CreateFont("Times-Roman", "Cp1250", false);
                iTextSharp.text.Font font = new iTextSharp.text.Font(baseFont);
                font.Size = apperance.font;
                appearance.Layer2Font = font;
                appearance.Layer2Text = tekst;

                if (apperance.ImageName == "Solrivik")
                {
                    appearance.Image = iTextSharp.text.Image.GetInstance(ImageToByte(Properties.Resources.SRC_bravinex_logo));
                }

                iTextSharp.text.pdf.security.MakeSignature.SignDetached(appearance,
                                                                        externalSignature,
                                                                        objCertificateChain,
                                                                        null,
                                                                        null,
                                                                        null,
                                                                        0,
                                                                        CryptoStandard.CMS);
                MemoryStream pdfWithSignature = new MemoryStream(((MemoryStream)appearance.Originalout).ToArray());
                pdfWithSignature.Seek(0, SeekOrigin.Begin);
                stamper.Close();
                return ReadFully(pdfWithSignature);
            }
            catch (Exception ex)
            { throw; }
            finally
            {
                Cert = null;
            }
        }

        /// <summary>
        /// Converts the box from millimetres to PDF points, 72 per inch, rounding each corner to a
        /// whole point. The upper corner comes from the old lower corner plus width or height
        /// before the lower corner is overwritten; doing the lower corner first would convert an
        /// already-converted value again. Example: lowerLeftX 12 and upperRightX 90 mm give width
        /// 78, upperRightX round(34.02 + 221.10) = 255 and lowerLeftX 34.
        /// </summary>
        private static void CorrectLocation(ref comVisible.ILocation location)
        {
            float width = (location.upperRightX - location.lowerLeftX);
            float heigth = (location.upperRightY - location.lowerLeftY);
            location.upperRightX = Convert.ToInt32(iTextSharp.text.Utilities.MillimetersToPoints(location.lowerLeftX) + iTextSharp.text.Utilities.MillimetersToPoints(width));
            location.upperRightY = Convert.ToInt32(iTextSharp.text.Utilities.MillimetersToPoints(location.lowerLeftY) + iTextSharp.text.Utilities.MillimetersToPoints(heigth));
            location.lowerLeftX = Convert.ToInt32(iTextSharp.text.Utilities.MillimetersToPoints(location.lowerLeftX));
            location.lowerLeftY = Convert.ToInt32(iTextSharp.text.Utilities.MillimetersToPoints(location.lowerLeftY));
        }

        /// <summary>
        /// Overload with reason, location, layer name and logo name as plain arguments. The layer
        /// text always lists signer, issuer, serial, validity and sign time, adds purpose and place
        /// lines when reason or location are given, and uses the library's default font at size 6.
        /// </summary>
        internal static byte[] SignPDFDocFileByteArray(ref string thumbprint,
                                        comVisible.ILocation location,
                                        string signLocation, string signReason, string signLayerName, int signCount,
                                        byte[] byteArrayPdf,
                                        string imageName, bool useKDP)
        {
            try
            {
                bUseKDP = useKDP;
                Thumbprint = thumbprint;
                X509CertificateParser certParser = new X509CertificateParser();
                if (Cert == null)
                {
                    if (!string.IsNullOrEmpty(Thumbprint))
                    {
                        throw new Exception("Na postaji ni izbranega certifikata za podpisovanje!");
                    }
                    else
                    {
                        throw new Exception("Na postaji ni nobenega certifikata za podpisovanje!");
                    }
                }

                Org.BouncyCastle.X509.X509Certificate[] objCertificateChain = new Org.BouncyCastle.X509.X509Certificate[1]{
                certParser.ReadCertificate(cert.RawData)
                };
                iTextSharp.text.pdf.security.IExternalSignature externalSignature = new iTextSharp.text.pdf.security.X509Certificate2Signature(cert, "SHA-256");

                iTextSharp.text.pdf.PdfReader pdfReader = new iTextSharp.text.pdf.PdfReader(byteArrayPdf);

                if (string.IsNullOrEmpty(signLayerName))
                {
                    signLayerName = "Podpis";
                }
                int signPage = 1;
                if (location.oneBeforeLastPage)
                {
                    signPage = Math.Max(1, pdfReader.NumberOfPages - 1);
                }
                else if (location.lastPage)
                {
                    signPage = pdfReader.NumberOfPages;
                }
                else if (location.pageNo > 0)
                {
                    signPage = location.pageNo;
                }
                //Če se uporablja na zadnji strani sta sicer x in y prazna
                if (location.lowerLeftX < 0)
                {
                    location.lowerLeftX = 12;
                }
                if (location.lowerLeftY < 0)
                {
                    location.lowerLeftY = 12;
                }
                if (location.upperRightX < 0)
                {
                    location.upperRightX = 90;
                }
                if (location.upperRightY < 0)
                {
                    location.upperRightY = 90;
                }
                iTextSharp.text.pdf.PdfStamper stamper;
                MemoryStream tempMemoryStream = new MemoryStream();

                stamper = iTextSharp.text.pdf.PdfStamper.CreateSignature(pdfReader,
                                                                         tempMemoryStream,
                                                                         '\0');
                iTextSharp.text.pdf.PdfSignatureAppearance appearance = stamper.SignatureAppearance;
                // Reason and location are set even when empty, unlike the appearance-based
                // overloads.
                appearance.Reason = signReason;
                appearance.Location = signLocation;
                if (location.mmToPixel)
                {
                    CorrectLocation(ref location);
                }
                appearance.SetVisibleSignature(new iTextSharp.text.Rectangle(Convert.ToInt32(location.lowerLeftX), Convert.ToInt32(location.lowerLeftY), Convert.ToInt32(location.upperRightX), Convert.ToInt32(location.upperRightY)), signPage, signLayerName);

                // The last fixed line has no trailing new line, so each optional line starts with
                // one.
                string tekst = "Podpisnik: " + cert.GetNameInfo(X509NameType.SimpleName, false) + Environment.NewLine +
                                "Izdajatelj: " + cert.GetNameInfo(X509NameType.SimpleName, true) + Environment.NewLine +
                                "Številka certifikata: " + cert.SerialNumber + Environment.NewLine +
                                "Potek veljavnosti: " + Convert.ToString(cert.NotAfter) + Environment.NewLine +
                                "Podpisano: " + Convert.ToString(DateTime.Now);
                if (!string.IsNullOrEmpty(signReason))
                {
                    tekst += Environment.NewLine + "Namen: " + signReason;
                }
                if (!string.IsNullOrEmpty(signLocation))
                {
                    tekst += Environment.NewLine + "Podpisano v: " + signLocation;
                }
                // The parameterless Font takes the library's default family.
                iTextSharp.text.Font font = new iTextSharp.text.Font();
                font.Size = 6f;
                appearance.Layer2Font = font;
                appearance.Layer2Text = tekst;

                if (imageName == "Solrivik")
                {
                    appearance.Image = iTextSharp.text.Image.GetInstance(ImageToByte(Properties.Resources.SRC_bravinex_logo));
                }

                iTextSharp.text.pdf.security.MakeSignature.SignDetached(appearance,
                                                                        externalSignature,
                                                                        objCertificateChain,
                                                                        null,
                                                                        null,
                                                                        null,
                                                                        0,
                                                                        CryptoStandard.CMS);
                MemoryStream pdfWithSignature = new MemoryStream(((MemoryStream)appearance.Originalout).ToArray());
                pdfWithSignature.Seek(0, SeekOrigin.Begin);
                stamper.Close();
                return ReadFully(pdfWithSignature);
            }
            finally
            {
                Cert = null;
            }
        }
        /// <summary>
        /// Signs an XML string with an enveloped XML-DSig signature over the whole document and
        /// returns the signed XML. The certificate is chosen by thumbprint, and its private key
        /// must be an RSACryptoServiceProvider, because it is cast to one.
        /// </summary>
        internal static string SignXMLEnveloped(string xmlToSign, string certThumbprint)
        {
            try
            {
                Thumbprint = certThumbprint;
                if (Cert == null)
                {
                    if (!string.IsNullOrEmpty(Thumbprint))
                    {
                        throw new Exception("Na postaji ni izbranega certifikata za podpisovanje!");
                    }
                    else
                    {
                        throw new Exception("Na postaji ni nobenega certifikata za podpisovanje!");
                    }
                }
                XmlDocument xmlDoc = new XmlDocument();
                // Whitespace is kept so the returned text is the same text that was digested;
                // dropping it on load would change the canonical form.
                xmlDoc.PreserveWhitespace = true;
                xmlDoc.LoadXml(xmlToSign);

                SignedXml signedXml = new SignedXml(xmlDoc);
                RSACryptoServiceProvider csp = (RSACryptoServiceProvider)cert.PrivateKey;

                // The key is opened again by provider, container name, key store and key number (1
                // exchange, 2 signature) so signing uses that CSP container directly. Where the key
                // has no container name (Mono), that would open a new random key, so the
                // certificate's own key signs.
                RSACryptoServiceProvider key = new RSACryptoServiceProvider(
                    new CspParameters
                    {
                        ProviderType = csp.CspKeyContainerInfo.ProviderType,
                        ProviderName = csp.CspKeyContainerInfo.ProviderName,
                        KeyContainerName = csp.CspKeyContainerInfo.KeyContainerName,
                        KeyNumber = csp.CspKeyContainerInfo.KeyNumber == KeyNumber.Exchange ? 1 : 2,
                        Flags = csp.CspKeyContainerInfo.MachineKeyStore ? CspProviderFlags.UseMachineKeyStore : CspProviderFlags.NoFlags
                    }
                );
                signedXml.SigningKey = csp.CspKeyContainerInfo.KeyContainerName != null ? key : csp;
                KeyInfo keyInfo = new KeyInfo();

                // One X509Data clause carries subject name, issuer with serial number, subject key
                // identifier when present, and the certificate itself, so a verifier can find the
                // key by any of them.
                KeyInfoX509Data clause = new KeyInfoX509Data();

                clause.AddSubjectName(cert.SubjectName.Name);
                clause.AddIssuerSerial(cert.Issuer, cert.SerialNumber);

                X509ExtensionEnumerator enumerator = cert.Extensions.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    X509Extension extension = enumerator.Current;
                    // Extensions are matched by OID friendly name; a certificate without this
                    // extension adds no identifier.
                    if (extension.Oid.FriendlyName == "Subject Key Identifier")
                    {
                        X509SubjectKeyIdentifierExtension ski = (X509SubjectKeyIdentifierExtension)extension;
                        clause.AddSubjectKeyId(ski.SubjectKeyIdentifier);
                    }
                }
                clause.AddCertificate(cert);
                keyInfo.AddClause(clause);

                // A second clause carries the raw RSA public key taken from the certificate.
                RSAKeyValue keyValue = new RSAKeyValue((RSACryptoServiceProvider)cert.PublicKey.Key);
                keyInfo.AddClause(keyValue);
                signedXml.KeyInfo = keyInfo;

                // An empty Uri references the whole document; the enveloped transform keeps the
                // Signature element out of the digest, and C14N canonicalizes without comments.
                Reference reference = new Reference();
                reference.Uri = "";
                XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
                reference.AddTransform(env);
                XmlDsigC14NTransform c14Transform = new XmlDsigC14NTransform();
                reference.AddTransform(c14Transform);

                signedXml.AddReference(reference);
                // ComputeSignature digests the referenced document and signs SignedInfo with
                // SigningKey, so it must come after the key, KeyInfo and reference are set.
                signedXml.ComputeSignature();

                XmlElement xmlDigitalSignature = signedXml.GetXml();
                // The Signature element is imported into this document and appended as the last
                // child of the root element.
                xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));

                return xmlDoc.OuterXml;
            }
            finally
            {
                Cert = null;
            }
        }
        /// <summary>
        /// Copies a stream from its current position to the end in 16 KiB chunks and returns the
        /// bytes; callers rewind first, so they get the whole signed PDF.
        /// </summary>
        private static byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Looks up the certificate by thumbprint and uploads the data to the EMO service at url
        /// through EMOUploader, returning the service response as XML text. Disposing the uploader
        /// clears its shared static client, so each call here starts without a cached client.
        /// </summary>
        internal static string UploadEMOData(string data, string oznakaObrazca, string bpiIzvajalca, string certThumbprint, string url)
        {
            Thumbprint = certThumbprint;
            if (Cert == null)
            {
                // Unlike the signing methods, a missing certificate gives one message whatever the
                // thumbprint.
                throw new Exception("Na postaji ni certifikata za delovanje funkcionalnosti!");
            }
            using (IEMOUploader eMOUploader = new EMOUploader())
            {
                // The cert field filled by the Cert read is passed on, and EMOUploader uses it as
                // the client certificate for the HTTPS transport.
                return eMOUploader.UploadData(data, oznakaObrazca, bpiIzvajalca, cert, url);
            }
        }
    }
}
