/*
 * Declares the COM-visible wrapper contract. It covers authenticating a domain user, returning
 * either an ADUtilsOdgovor or a string in the Old variants, listing a user's groups as LdapGroup
 * records, and checking SSO eligibility by group name.
 */
using ADUtilsWrapper.Model;
using System.Runtime.InteropServices;

namespace ADUtilsWrapper
{
    [Guid("53C96EA6-10C5-4DE8-93D5-698F085B7C7E")]
    public interface I_ADUtilsWrapper
    {
        ADUtilsOdgovor AuthenticateUser(string domain, string username, string password);
        ADUtilsOdgovor AuthenticateUser(string domain, string username, string password, ADUtilsAuthType authType);
        string AuthenticateUserOld1(string domain, string username, string password);
        string AuthenticateUserOld2(string domain, string username, string password, ADUtilsAuthType authType);
        LdapGroup[] GetGroupsForDomainUser(string domain, string username);
        string GetDefaultSsoLadpGroupName();
        bool IsSsoEnabledForDomainUser(string domain, string username);
        bool IsSsoEnabledForDomainUser(string domain, string username, string ssoGroupName);
        /// <summary>
        /// LdapGroupNameMatcher's values share their names with LdapGroup's CN, SamAccountName,
        /// Name and DistinguishedName properties.
        /// </summary>
        bool IsSsoEnabledForDomainUser(string domain, string username, string ssoGroupName, LdapGroupNameMatcher ssoGroupNameMatcher);
    }    
}
