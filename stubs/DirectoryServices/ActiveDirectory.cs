// Replacement of the System.DirectoryServices.ActiveDirectory members named by the [Obsolete]
// private methods of 001_ADUtilsWrapper. Nothing calls them: they only have to compile, and say so.
using System;
using System.Collections;

namespace System.DirectoryServices.ActiveDirectory
{
    public enum DirectoryContextType
    {
        Domain = 0,
        Forest = 1,
        DirectoryServer = 2,
        ConfigurationSet = 3,
        ApplicationPartition = 4
    }

    public enum TrustDirection
    {
        Inbound = 1,
        Outbound = 2,
        Bidirectional = 3
    }

    public class DirectoryContext
    {
        public DirectoryContext(DirectoryContextType contextType, string name)
        {
        }

        public DirectoryContext(DirectoryContextType contextType, string name, string username, string password)
        {
        }
    }

    public class TrustRelationshipInformation
    {
        public string TargetName { get; }

        public TrustDirection TrustDirection { get; }
    }

    public class Forest
    {
        public ICollection Domains => throw new NotSupportedException("Forests are not read by this replacement.");
    }

    public class Domain
    {
        public string Name { get; }

        public Forest Forest => throw new NotSupportedException("Forests are not read by this replacement.");

        /// <summary>
        /// GetDomain throws NotSupportedException in this stub, unlike .NET, which returns the
        /// context's domain; Forest, Domains and GetAllTrustRelationships throw likewise.
        /// </summary>
        public static Domain GetDomain(DirectoryContext context) => throw new NotSupportedException("Domains are not read by this replacement.");

        public ICollection GetAllTrustRelationships() => throw new NotSupportedException("Trusts are not read by this replacement.");
    }
}
