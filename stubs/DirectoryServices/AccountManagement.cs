// Replacement of the members of System.DirectoryServices.AccountManagement that
// 001_ADUtilsWrapper calls (Mono has no such assembly), over Novell.Directory.Ldap: credentials are
// valid when a simple bind with them to the domain's server succeeds.
using System;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Machine = 0,
        Domain = 1,
        ApplicationDirectory = 2
    }

    public class PrincipalContext : IDisposable
    {
        private readonly string name;

        public PrincipalContext(ContextType contextType, string name)
        {
            this.name = name;
        }

        public bool ValidateCredentials(string userName, string password)
        {
            try
            {
                LdapSession.Open("LDAP://" + name, userName, password, AuthenticationTypes.Secure);
                LdapSession.Release();
                return true;
            }
            catch (DirectoryServicesCOMException e) when (e.ExtendedError == Novell.Directory.Ldap.LdapException.INVALID_CREDENTIALS)
            {
                return false;
            }
        }

        public void Dispose()
        {
        }
    }
}
