// Replacement of the iText 5 members that 009_calneLio calls, which iTextSharp 5 itself is not
// served. Each type holds the served iTextSharp.LGPLv2.Core port's object and hands the work on to
// it; what the port lacks of iText 5 is supplied here: CryptoStandard.CMS, a public
// PdfSignatureAppearance.Originalout (the stream given to CreateSignature), AcroFields'
// GetSignatureNames as a List<string>, PdfPKCS7 in iTextSharp.text.pdf.security, and iText 5's
// default Acro6Layers = true (without it the port draws "Signature Not Verified").
extern alias lgpl;

using System.Collections.Generic;
using System.IO;
using Port = lgpl::iTextSharp.text;

namespace iTextSharp.text
{
    public class Rectangle
    {
        internal readonly Port.Rectangle Inner;

        public Rectangle(float llx, float lly, float urx, float ury)
        {
            Inner = new Port.Rectangle(llx, lly, urx, ury);
        }
    }

    public class Font
    {
        internal readonly Port.Font Inner;

        public Font()
        {
            Inner = new Port.Font();
        }

        public Font(pdf.BaseFont bf)
        {
            Inner = new Port.Font(bf.Inner);
        }

        public float Size
        {
            get { return Inner.Size; }
            set { Inner.Size = value; }
        }
    }

    public class Image
    {
        internal readonly Port.Image Inner;

        private Image(Port.Image inner)
        {
            Inner = inner;
        }

        public static Image GetInstance(byte[] imgb) => new Image(Port.Image.GetInstance(imgb));
    }

    public static class Utilities
    {
        public static float MillimetersToPoints(float value) => Port.Utilities.MillimetersToPoints(value);
    }
}

namespace iTextSharp.text.pdf
{
    public class BaseFont
    {
        internal readonly Port.pdf.BaseFont Inner;

        private BaseFont(Port.pdf.BaseFont inner)
        {
            Inner = inner;
        }

        public static BaseFont CreateFont(string name, string encoding, bool embedded) => new BaseFont(Port.pdf.BaseFont.CreateFont(name, encoding, embedded));
    }

    public class PdfReader
    {
        internal readonly Port.pdf.PdfReader Inner;

        public PdfReader(string filename)
        {
            Inner = new Port.pdf.PdfReader(filename);
        }

        public PdfReader(byte[] pdfIn)
        {
            Inner = new Port.pdf.PdfReader(pdfIn);
        }

        public int NumberOfPages => Inner.NumberOfPages;

        public AcroFields AcroFields => new AcroFields(Inner.AcroFields);

        public void Close() => Inner.Close();
    }

    public class AcroFields
    {
        private readonly Port.pdf.AcroFields inner;

        internal AcroFields(Port.pdf.AcroFields inner)
        {
            this.inner = inner;
        }

        public List<string> GetSignatureNames() => new List<string>(inner.GetSignatureNames());

        public security.PdfPKCS7 VerifySignature(string name) => new security.PdfPKCS7(inner.VerifySignature(name));
    }

    public class PdfSignatureAppearance
    {
        internal readonly Port.pdf.PdfSignatureAppearance Inner;
        internal bool Signed;

        internal PdfSignatureAppearance(Port.pdf.PdfSignatureAppearance inner, Stream originalout)
        {
            Inner = inner;
            Inner.Acro6Layers = true;
            Originalout = originalout;
        }

        /// <summary>The stream the signed document is written to.</summary>
        public Stream Originalout { get; }

        public string Reason
        {
            get { return Inner.Reason; }
            set { Inner.Reason = value; }
        }

        public string Location
        {
            get { return Inner.Location; }
            set { Inner.Location = value; }
        }

        public string Layer2Text
        {
            get { return Inner.Layer2Text; }
            set { Inner.Layer2Text = value; }
        }

        /// <summary>
        /// Write-only here, whereas iText 5 also lets the font be read back.
        /// </summary>
        public Font Layer2Font
        {
            set { Inner.Layer2Font = value.Inner; }
        }

        /// <summary>
        /// Write-only here, whereas iText 5 also lets the image be read back.
        /// </summary>
        public Image Image
        {
            set { Inner.Image = value.Inner; }
        }

        public void SetVisibleSignature(Rectangle pageRect, int page, string fieldName) => Inner.SetVisibleSignature(pageRect.Inner, page, fieldName);
    }

    public class PdfStamper
    {
        private readonly Port.pdf.PdfStamper inner;

        private PdfStamper(Port.pdf.PdfStamper inner, Stream os)
        {
            this.inner = inner;
            SignatureAppearance = new PdfSignatureAppearance(inner.SignatureAppearance, os);
        }

        public static PdfStamper CreateSignature(PdfReader reader, Stream os, char pdfVersion) => new PdfStamper(Port.pdf.PdfStamper.CreateSignature(reader.Inner, os, pdfVersion), os);

        public PdfSignatureAppearance SignatureAppearance { get; }

        /// <summary>Signing closes the document already, as in iText 5; only an unsigned one is closed here.</summary>
        public void Close()
        {
            if (!SignatureAppearance.Signed)
            {
                inner.Close();
            }
        }
    }
}

namespace iTextSharp.text.pdf.security
{
    /// <summary>
    /// Only CMS exists here, while iText 5 also has CADES.
    /// </summary>
    public enum CryptoStandard
    {
        CMS
    }

    /// <summary>
    /// Empty here, whereas iText 5's interface declares the hash, encryption and signing members.
    /// </summary>
    public interface IExternalSignature
    {
    }

    public class X509Certificate2Signature : IExternalSignature
    {
        internal readonly Port.pdf.security.X509Certificate2Signature Inner;

        public X509Certificate2Signature(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, string hashAlgorithm)
        {
            Inner = new Port.pdf.security.X509Certificate2Signature(certificate, hashAlgorithm);
        }
    }

    public class PdfPKCS7
    {
        private readonly Port.pdf.PdfPkcs7 inner;

        internal PdfPKCS7(Port.pdf.PdfPkcs7 inner)
        {
            this.inner = inner;
        }

        public Org.BouncyCastle.X509.X509Certificate[] Certificates => inner.Certificates;

        public System.DateTime SignDate => inner.SignDate;

        public string Location => inner.Location;

        public string Reason => inner.Reason;
    }

    public static class MakeSignature
    {
        public static void SignDetached(PdfSignatureAppearance sap, IExternalSignature externalSignature, ICollection<Org.BouncyCastle.X509.X509Certificate> chain,
            ICollection<object> crlList, object ocspClient, object tsaClient, int estimatedSize, CryptoStandard sigtype)
        {
            // Unlike iText 5, the CRL list, OCSP client, TSA client and sigtype arguments are
            // ignored, with nulls and Cms passed on instead. Any IExternalSignature other than
            // X509Certificate2Signature fails the cast with InvalidCastException.
            Port.pdf.security.MakeSignature.SignDetached(sap.Inner, ((X509Certificate2Signature)externalSignature).Inner, chain, null, null, null, estimatedSize, Port.pdf.security.CryptoStandard.Cms);
            sap.Signed = true;
        }
    }
}
