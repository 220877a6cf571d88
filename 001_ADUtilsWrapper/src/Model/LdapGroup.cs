/*
 * Describes one directory group in the form GetGroupsForDomainUser returns. Its naming properties
 * can be chosen for matching through LdapGroupNameMatcher.
 */
using System;
using System.Runtime.InteropServices;

namespace ADUtilsWrapper.Model
{
    [Guid("8225C296-198D-47D3-9DA2-13DF1B6F5B92")]
    [ClassInterface(ClassInterfaceType.None)]
    public class LdapGroup : ILdadpGroup
    {
        public string DomainName { get; set; }
        public string DomainNetBiosName { get; set; }
        public string CN { get; set; }
        public string SamAccountName { get; set; }
        public string Name { get; set; }
        public string DistinguishedName { get; set; }

        /// <summary>
        /// Returns two lines split by Environment.NewLine: domain names on the first line, group
        /// names on the second.
        /// </summary>
        public override string ToString()
        {
            return $"DomainName={DomainName}, DomainNetBiosName={DomainNetBiosName}" +
                    Environment.NewLine +
                    $"CN={CN}, SamAccountName={SamAccountName}, Name={Name}, DistinguishedName={DistinguishedName}";
        }
    }

    [Guid("05573F21-C192-47DA-BD64-C2BFBB842172")]
    public interface ILdadpGroup
    {
        string DomainName { get; set; }
        string DomainNetBiosName { get; set; }
        string CN { get; set; }
        string SamAccountName { get; set; }
        string Name { get; set; }
        string DistinguishedName { get; set; }
    }
}
