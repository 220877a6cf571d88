// Replacement of the members of System.DirectoryServices.Protocols that 001_ADUtilsWrapper calls
// (Mono's copy is a stub), over Novell.Directory.Ldap: the server's shared connection to
// "host[:port]" (LDAPS when SecureSocketLayer is set) and a simple bind with the credential's user
// name and password.
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace System.DirectoryServices.Protocols
{
    public enum AuthType
    {
        Anonymous = 0,
        Basic = 1,
        Negotiate = 2,
        Ntlm = 3,
        Digest = 4,
        Sicily = 5,
        Dpa = 6,
        Msn = 7,
        External = 8,
        Kerberos = 9
    }

    public delegate X509Certificate QueryClientCertificateCallback(LdapConnection connection, byte[][] trustedCAs);

    public class LdapException : Exception
    {
        public LdapException(int errorCode, string message, string serverErrorMessage) : base(message)
        {
            ErrorCode = errorCode;
            ServerErrorMessage = serverErrorMessage;
        }

        public int ErrorCode { get; }

        public string ServerErrorMessage { get; }
    }

    public class LdapSessionOptions
    {
        public QueryClientCertificateCallback QueryClientCertificate { get; set; }

        public bool SecureSocketLayer { get; set; }

        public int ProtocolVersion { get; set; } = 3;
    }

    public class LdapConnection : IDisposable
    {
        private readonly string server;

        public LdapConnection(string server)
        {
            this.server = server;
        }

        public LdapSessionOptions SessionOptions { get; } = new LdapSessionOptions();

        public AuthType AuthType { get; set; } = AuthType.Negotiate;

        /// <summary>
        /// Every AuthType other than Anonymous becomes a simple bind with the credential's user
        /// name and password here, unlike the library, where Negotiate, Ntlm, Kerberos and the
        /// other values select those mechanisms.
        /// </summary>
        public void Bind(NetworkCredential credential)
        {
            int colon = server.LastIndexOf(':');
            string host = colon < 0 ? server : server.Substring(0, colon);
            int port = colon < 0 ? (SessionOptions.SecureSocketLayer ? 636 : 389) : int.Parse(server.Substring(colon + 1));
            try
            {
                var connection = LdapSession.Take(host, port, SessionOptions.SecureSocketLayer);
                try
                {
                    bool anonymous = AuthType == AuthType.Anonymous;
                    connection.Bind(SessionOptions.ProtocolVersion, anonymous ? "" : credential.UserName, anonymous ? "" : credential.Password);
                }
                finally
                {
                    LdapSession.Release();
                }
            }
            catch (Novell.Directory.Ldap.LdapException e)
            {
                throw new LdapException(e.ResultCode, e.Message, e.LdapErrorMessage);
            }
        }

        /// <summary>
        /// Empty in this stub, unlike the library, whose Dispose closes the connection.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
