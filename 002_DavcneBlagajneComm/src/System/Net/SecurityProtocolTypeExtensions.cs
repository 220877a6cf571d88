/*
 * Gives TLS protocol values constant names on static classes placed in the System.Net and
 * System.Security.Authentication namespaces.
 */
using System.Security.Authentication;

namespace System.Net
{
    public static class SecurityProtocolTypeExtensions
    {
        public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;

        public const SecurityProtocolType Tls11 = SecurityProtocolType.Tls11;

        /// <summary>
        /// SystemDefault leaves the choice of protocol to the operating system.
        /// </summary>
        public const SecurityProtocolType SystemDefault = SecurityProtocolType.SystemDefault;
    }
}

namespace System.Security.Authentication
{
    public static class SslProtocolsExtensions
    {
        public const SslProtocols Tls12 = SslProtocols.Tls12;

        public const SslProtocols Tls11 = SslProtocols.Tls11;
    }
}
