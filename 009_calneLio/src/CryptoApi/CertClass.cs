using System;
using System.Security.Cryptography.X509Certificates;
using calneLio.comVisible;

namespace calneLio.CryptoApi
{
    /// <summary>The signing certificate lookup in the current user's personal store.</summary>
    internal static class CertClass
    {
        /// <summary>The QCStatements extension, which marks a qualified certificate (KDP).</summary>
        private const string QcStatementsOid = "1.3.6.1.5.5.7.1.3";

        /// <summary>
        /// Finds a certificate with a private key (qualified when useKDP is set): by the base64
        /// certificate value when one is given, else by thumbprint, else the first usable one,
        /// whose thumbprint is then written back. cert is null when none fits. A value serves
        /// one lookup only: it is cleared, so that it cannot decide a later call's certificate.
        /// </summary>
        internal static void FindCertificate(ref X509Certificate2 cert, ref string thumbprint, ref string certValue, bool useKDP, DMSVirCertifikata virCertifikata)
        {
            cert = null;
            string value = certValue;
            certValue = null;
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                foreach (X509Certificate2 candidate in store.Certificates)
                {
                    if (!candidate.HasPrivateKey || (useKDP && candidate.Extensions[QcStatementsOid] == null))
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (Convert.ToBase64String(candidate.RawData) == value)
                        {
                            cert = candidate;
                            return;
                        }
                    }
                    else if (!string.IsNullOrEmpty(thumbprint))
                    {
                        if (string.Equals(candidate.Thumbprint, thumbprint.Replace(" ", ""), StringComparison.OrdinalIgnoreCase))
                        {
                            cert = candidate;
                            return;
                        }
                    }
                    else
                    {
                        cert = candidate;
                        thumbprint = candidate.Thumbprint;
                        return;
                    }
                }
            }
            finally
            {
                store.Close();
            }
        }
    }
}
