using System.Net;
using System.Security.Cryptography.X509Certificates;

/// <summary>
/// The certificate problems a certificate policy is told of (the CERT_E_* codes); System.Net's own
/// enum of them is internal.
/// </summary>
public enum CertificateProblem : uint
{
    CertEXPIRED = 0x800B0101,
    CertVALIDITYPERIODNESTING = 0x800B0102,
    CertROLE = 0x800B0103,
    CertPATHLENCONST = 0x800B0104,
    CertCRITICAL = 0x800B0105,
    CertPURPOSE = 0x800B0106,
    CertISSUERCHAINING = 0x800B0107,
    CertMALFORMED = 0x800B0108,
    CertUNTRUSTEDROOT = 0x800B0109,
    CertCHAINING = 0x800B010A,
    CertREVOKED = 0x800B010C,
    CertUNTRUSTEDTESTROOT = 0x800B010D,
    CertREVOCATION_FAILURE = 0x800B010E,
    CertCN_NO_MATCH = 0x800B010F,
    CertWRONG_USAGE = 0x800B0110,
    CertUNTRUSTEDCA = 0x800B0112
}

public partial class MyCertificateValidation
{
    /// <summary>
    /// Accepts a certificate with no problem; one with a problem is reported and accepted only
    /// when DefaultValidate is set.
    /// </summary>
    public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
    {
        if (certificateProblem == 0)
        {
            return true;
        }
        System.Diagnostics.Trace.WriteLine("Certificate problem: " + GetProblemMessage(unchecked((CertificateProblem)certificateProblem)));
        return DefaultValidate;
    }
}
