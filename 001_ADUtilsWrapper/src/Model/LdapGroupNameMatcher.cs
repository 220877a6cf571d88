/*
 * Selects which LdapGroup property an SSO group-name comparison reads.
 */
using System.Runtime.InteropServices;

namespace ADUtilsWrapper.Model
{
    [Guid("9145ACC7-8933-42FE-BD47-F8D8FBF390EA")]
    public enum LdapGroupNameMatcher
    {
        CN,
        SamAccountName,
        Name,
        DistinguishedName
    }
}
