/*
 * Implements ICertificatePolicy and turns a CertificateProblem value into readable text.
 */
using System;

using System.Net;
using System.Security.Cryptography.X509Certificates;

/// <summary>
/// MyCertificateValidation
/// </summary>
public partial class MyCertificateValidation : ICertificatePolicy
{
    public MyCertificateValidation()
    {

    }

    public static bool DefaultValidate = false;
   
    private static string GetProblemMessage(CertificateProblem Problem)
    {
        string strMessage = "";
        string strName;

        strName = Enum.GetName(typeof(CertificateProblem), Problem);
        // Enum.GetName returns null for a value that is not a defined CertificateProblem member.
        // Such a value gets the generic message instead of a name.
        if (strName != null)
        {
            strMessage = strMessage + strName;
        }
        else
        {
            strMessage = "Unknown Certificate Problem";
        }

        return strMessage;
    }
}
