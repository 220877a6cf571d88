using System;
using ADUtilsWrapper;
using ADUtilsWrapper.Model;

namespace ADUtilsWrapperExample
{
    /// <summary>
    /// Signs a user in against the domain, lists the user's groups and checks SSO, with the wrapper
    /// created through the factory as a COM client creates it. The group lookups bind with the bind
    /// account when one is given (CreateBindInstance), else with no credentials (CreateInstance).
    /// Usage: ADUtilsWrapperExample.exe DOMAIN USER PASSWORD [BIND-USER BIND-PASSWORD]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            IADUtilsWrapperFactory factory = new ADUtilsWrapperFactory();
            I_ADUtilsWrapper wrapper = args.Length > 4 ? factory.CreateBindInstance(args[3], args[4]) : factory.CreateInstance();
            string domain = args[0], user = args[1], password = args[2];

            ADUtilsOdgovor odgovor = wrapper.AuthenticateUser(domain, user, password);
            Console.WriteLine("AuthenticateUser: " + odgovor.OperationStatus + " " + odgovor.ErrorMessage);
            try
            {
                foreach (LdapGroup group in wrapper.GetGroupsForDomainUser(domain, user))
                {
                    Console.WriteLine("Group: " + group.DomainNetBiosName + "\\" + group.SamAccountName + " (" + group.DistinguishedName + ")");
                }
                Console.WriteLine("IsSsoEnabledForDomainUser(" + wrapper.GetDefaultSsoLadpGroupName() + "): " + wrapper.IsSsoEnabledForDomainUser(domain, user));
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
                return 1;
            }
            return odgovor.OperationStatus ? 0 : 1;
        }
    }
}
