// Replacement of the members of Windows' System.DirectoryServices (ADSI) that 001_ADUtilsWrapper
// calls; Mono's own copy falls short on them (NativeObject, RootDSE properties). The LDAP work is
// handed on to Novell.Directory.Ldap: simple binds with the entry's user name and password (or an
// anonymous bind when none is given), base and subtree searches. Bind failures surface as
// DirectoryServicesCOMException carrying the server's diagnostic text as ExtendedErrorMessage.
// Each server gets one connection for the life of the process, bound anew for every operation,
// because Novell's disconnect races its own reader thread under Mono and can end the process.
// A path on port 636 (or LDAPS://) speaks LDAPS, checking the server's certificate against the
// machine's trusted roots.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Threading;
using Novell.Directory.Ldap;

namespace System.DirectoryServices
{
    [Flags]
    public enum AuthenticationTypes
    {
        None = 0,
        Secure = 1,
        Encryption = 2,
        SecureSocketsLayer = 2,
        ReadonlyServer = 4,
        Anonymous = 16,
        FastBind = 32,
        Signing = 64,
        Sealing = 128,
        Delegation = 256,
        ServerBind = 512
    }

    public enum SearchScope
    {
        Base = 0,
        OneLevel = 1,
        Subtree = 2
    }

    public class DirectoryServicesCOMException : COMException
    {
        public DirectoryServicesCOMException(string message, int errorCode, int extendedError, string extendedErrorMessage) : base(message, errorCode)
        {
            ExtendedError = extendedError;
            ExtendedErrorMessage = extendedErrorMessage;
        }

        public int ExtendedError { get; }

        public string ExtendedErrorMessage { get; }
    }

    /// <summary>An LDAP path (LDAP://host[:port]/dn), its credentials, and the connection made from them.</summary>
    internal static class LdapSession
    {
        // The open connection of each server; operations take turns on them, from Take to Release.
        private static readonly Dictionary<string, LdapConnection> Connections = new Dictionary<string, LdapConnection>();

        static LdapSession()
        {
            // A reader thread blocked on a TLS stream keeps its application domain from unloading.
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                lock (Connections)
                {
                    foreach (var connection in Connections.Values)
                    {
                        if (connection.Connected)
                        {
                            connection.Disconnect();
                        }
                    }
                }
            };
        }

        /// <summary>The server's connection (made when there is none or the old one closed), held by this thread until Release.</summary>
        internal static LdapConnection Take(string host, int port, bool secure)
        {
            Monitor.Enter(Connections);
            try
            {
                string key = (secure ? "ldaps://" : "ldap://") + host + ":" + port;
                LdapConnection connection;
                if (!Connections.TryGetValue(key, out connection) || !connection.Connected)
                {
                    connection = new LdapConnection { SecureSocketLayer = secure };
                    connection.Connect(host, port);
                    Connections[key] = connection;
                }
                return connection;
            }
            catch
            {
                Monitor.Exit(Connections);
                throw;
            }
        }

        internal static void Release() => Monitor.Exit(Connections);

        internal static void ParsePath(string path, out string host, out int port, out string dn)
        {
            bool secure = path.StartsWith("LDAPS://", StringComparison.OrdinalIgnoreCase);
            string rest = path.Substring(secure ? 8 : 7);
            int slash = rest.IndexOf('/');
            string server = slash < 0 ? rest : rest.Substring(0, slash);
            dn = slash < 0 ? "" : rest.Substring(slash + 1);
            if (dn.Equals("RootDSE", StringComparison.OrdinalIgnoreCase))
            {
                dn = "";
            }
            int colon = server.LastIndexOf(':');
            port = colon < 0 ? (secure ? 636 : 389) : int.Parse(server.Substring(colon + 1));
            host = colon < 0 ? server : server.Substring(0, colon);
        }

        internal static LdapConnection Open(string path, string username, string password, AuthenticationTypes authenticationType)
        {
            string host, dn;
            int port;
            ParsePath(path, out host, out port, out dn);
            try
            {
                var connection = Take(host, port, port == 636 || path.StartsWith("LDAPS://", StringComparison.OrdinalIgnoreCase));
                try
                {
                    bool anonymous = (authenticationType & AuthenticationTypes.Anonymous) != 0 || string.IsNullOrEmpty(username);
                    if (!anonymous && (authenticationType & AuthenticationTypes.Secure) != 0 && username.IndexOfAny(new[] { '\\', '@', '=' }) < 0)
                    {
                        // A secure (Negotiate) bind takes a bare user name in the server's own domain.
                        username += "@" + DnsDomain(connection);
                    }
                    // The bind is always a simple one whatever the flags, whereas ADSI with Secure
                    // binds by Negotiate (Kerberos or NTLM).
                    connection.Bind(3, anonymous ? "" : username, anonymous ? "" : password ?? "");
                    return connection;
                }
                catch
                {
                    Release();
                    throw;
                }
            }
            catch (LdapException e)
            {
                throw ToComException(e);
            }
        }

        // The DNS name of the server's default naming context (DC=example,DC=test: example.test).
        private static string DnsDomain(LdapConnection connection)
        {
            var rootDse = connection.Read("", new[] { "defaultNamingContext" });
            var parts = rootDse.getAttribute("defaultNamingContext").StringValue.Split(',');
            return string.Join(".", Array.ConvertAll(parts, part => part.Substring(part.IndexOf('=') + 1)));
        }

        // The NetBIOS name of the server's default naming context, from its crossRef object.
        internal static string NetBiosName(LdapConnection connection)
        {
            var rootDse = connection.Read("", new[] { "defaultNamingContext", "configurationNamingContext" });
            string filter = "(&(objectClass=crossRef)(nCName=" + rootDse.getAttribute("defaultNamingContext").StringValue + "))";
            string name = null;
            foreach (var crossRef in Search(connection, "CN=Partitions," + rootDse.getAttribute("configurationNamingContext").StringValue, SearchScope.OneLevel, filter, new[] { "nETBIOSName" }, false))
            {
                name = crossRef.getAttribute("nETBIOSName").StringValue;
            }
            return name;
        }

        // The HRESULTs ADSI reports for these LDAP results; a "data NNN" in the server's text is
        // the Win32 reason, reported as HRESULT_FROM_WIN32 as ADSI does.
        internal static DirectoryServicesCOMException ToComException(LdapException e)
        {
            int win32;
            switch (e.ResultCode)
            {
                case LdapException.NO_SUCH_OBJECT:
                    win32 = 0x2030;
                    break;
                case LdapException.INVALID_CREDENTIALS:
                    win32 = 0x52E;
                    break;
                case LdapException.CONNECT_ERROR:
                case LdapException.SERVER_DOWN:
                    win32 = 0x203A;
                    break;
                default:
                    win32 = 0x2000 + e.ResultCode;
                    break;
            }
            var data = Text.RegularExpressions.Regex.Match(e.LdapErrorMessage ?? "", @"data ([0-9a-f]+)");
            if (data.Success)
            {
                win32 = Convert.ToInt32(data.Groups[1].Value, 16);
            }
            return new DirectoryServicesCOMException(e.Message, unchecked((int)0x80070000) | win32, e.ResultCode, e.LdapErrorMessage);
        }

        internal static IEnumerable<LdapEntry> Search(LdapConnection connection, string dn, SearchScope scope, string filter, string[] attributes, bool typesOnly)
        {
            LdapSearchResults results;
            try
            {
                results = connection.Search(dn, (int)scope, filter, attributes, typesOnly);
            }
            catch (LdapException e)
            {
                throw ToComException(e);
            }
            while (results.hasMore())
            {
                LdapEntry entry = null;
                try
                {
                    entry = results.next();
                }
                catch (LdapReferralException)
                {
                    // Continuation references (other naming contexts) are not followed.
                }
                catch (LdapException e)
                {
                    throw ToComException(e);
                }
                if (entry != null)
                {
                    yield return entry;
                }
            }
        }

        internal static Dictionary<string, object[]> Attributes(LdapEntry entry)
        {
            var values = new Dictionary<string, object[]>(StringComparer.OrdinalIgnoreCase);
            foreach (LdapAttribute attribute in entry.getAttributeSet())
            {
                // Every value comes back as a string here, unlike .NET, where the directory's
                // types come through, such as byte[] for objectGUID or objectSid and int for
                // integer attributes.
                values[attribute.Name] = attribute.StringValueArray;
            }
            return values;
        }
    }

    public class PropertyValueCollection : IEnumerable
    {
        private readonly object[] values;

        internal PropertyValueCollection(object[] values)
        {
            this.values = values ?? new object[0];
        }

        /// <summary>
        /// Values can only be read in this stub; .NET's collection also sets Value and adds or
        /// removes values, which DirectoryEntry.CommitChanges then writes.
        /// </summary>
        public object Value => values.Length == 0 ? null : values.Length == 1 ? values[0] : values;

        public object this[int index] => values[index];

        public int Count => values.Length;

        public IEnumerator GetEnumerator() => values.GetEnumerator();
    }

    public class PropertyCollection
    {
        private readonly DirectoryEntry entry;
        internal readonly Dictionary<string, object[]> Cache = new Dictionary<string, object[]>(StringComparer.OrdinalIgnoreCase);

        internal PropertyCollection(DirectoryEntry entry)
        {
            this.entry = entry;
        }

        public PropertyValueCollection this[string propertyName]
        {
            get
            {
                if (!Cache.ContainsKey(propertyName))
                {
                    entry.RefreshCache(new[] { propertyName });
                }
                object[] values;
                Cache.TryGetValue(propertyName, out values);
                return new PropertyValueCollection(values);
            }
        }
    }

    public class DirectoryEntry : IDisposable
    {
        public DirectoryEntry(string path) : this(path, null, null, AuthenticationTypes.Secure)
        {
        }

        public DirectoryEntry(string path, string username, string password, AuthenticationTypes authenticationType)
        {
            Path = path;
            Username = username;
            Password = password;
            AuthenticationType = authenticationType;
            Properties = new PropertyCollection(this);
        }

        public string Path { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public AuthenticationTypes AuthenticationType { get; set; }

        public PropertyCollection Properties { get; }

        /// <summary>
        /// Binds with the entry's credentials, as reading it does in ADSI; there is no ADSI object
        /// behind it here. With no credentials the bind is anonymous (there is no process identity
        /// to bind as), and the entry itself is not read, since the directory may refuse anonymous
        /// reads.
        /// </summary>
        public object NativeObject
        {
            get
            {
                Connect();
                LdapSession.Release();
                return this;
            }
        }

        /// <summary>The bound connection, held until LdapSession.Release.</summary>
        internal LdapConnection Connect() => LdapSession.Open(Path, Username, Password, AuthenticationType);

        internal string DistinguishedName
        {
            get
            {
                string host, dn;
                int port;
                LdapSession.ParsePath(Path, out host, out port, out dn);
                return dn;
            }
        }

        public void RefreshCache(string[] propertyNames)
        {
            var connection = Connect();
            try
            {
                foreach (var entry in LdapSession.Search(connection, DistinguishedName, SearchScope.Base, "(objectClass=*)", propertyNames, false))
                {
                    foreach (var name in propertyNames)
                    {
                        Properties.Cache[name] = null;
                    }
                    foreach (var attribute in LdapSession.Attributes(entry))
                    {
                        Properties.Cache[attribute.Key] = attribute.Value;
                    }
                }
            }
            finally
            {
                LdapSession.Release();
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub, unlike .NET, which releases the entry's ADSI object;
        /// the server's connection stays open in LdapSession.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ResultPropertyValueCollection : IEnumerable
    {
        private readonly object[] values;

        internal ResultPropertyValueCollection(object[] values)
        {
            this.values = values ?? new object[0];
        }

        public object this[int index] => values[index];

        public int Count => values.Length;

        public IEnumerator GetEnumerator() => values.GetEnumerator();
    }

    public class ResultPropertyCollection
    {
        private readonly Dictionary<string, object[]> values;

        internal ResultPropertyCollection(Dictionary<string, object[]> values)
        {
            this.values = values;
        }

        public ResultPropertyValueCollection this[string name]
        {
            get
            {
                object[] found;
                values.TryGetValue(name, out found);
                return new ResultPropertyValueCollection(found);
            }
        }
    }

    public class SearchResult
    {
        private readonly DirectoryEntry root;

        internal SearchResult(DirectoryEntry root, string path, Dictionary<string, object[]> values)
        {
            this.root = root;
            Path = path;
            values["adspath"] = new object[] { path };
            Properties = new ResultPropertyCollection(values);
        }

        public string Path { get; }

        public ResultPropertyCollection Properties { get; }

        public DirectoryEntry GetDirectoryEntry() => new DirectoryEntry(Path, root.Username, root.Password, root.AuthenticationType);
    }

    public class SearchResultCollection : IEnumerable, IDisposable
    {
        private readonly List<SearchResult> results;

        internal SearchResultCollection(List<SearchResult> results)
        {
            this.results = results;
        }

        public int Count => results.Count;

        public SearchResult this[int index] => results[index];

        public IEnumerator GetEnumerator() => results.GetEnumerator();

        /// <summary>
        /// Dispose does nothing here because the results are already read into a list, while .NET's
        /// collection releases its ADSI search handle on Dispose.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class DirectorySearcher : IDisposable
    {
        public DirectorySearcher()
        {
        }

        public DirectorySearcher(DirectoryEntry searchRoot)
        {
            SearchRoot = searchRoot;
        }

        public DirectoryEntry SearchRoot { get; set; }

        public string Filter { get; set; } = "(objectClass=*)";

        public SearchScope SearchScope { get; set; } = SearchScope.Subtree;

        public StringCollection PropertiesToLoad { get; } = new StringCollection();

        public bool PropertyNamesOnly { get; set; }

        public SearchResult FindOne()
        {
            var results = Find(1);
            return results.Count == 0 ? null : results[0];
        }

        public SearchResultCollection FindAll() => new SearchResultCollection(Find(0));

        private List<SearchResult> Find(int limit)
        {
            string host, dn;
            int port;
            // A searcher without a SearchRoot ends here with a NullReferenceException in this
            // stub, unlike .NET, which then searches the domain of the current user.
            LdapSession.ParsePath(SearchRoot.Path, out host, out port, out dn);
            string prefix = SearchRoot.Path.Substring(0, SearchRoot.Path.Length - dn.Length);
            var attributes = new string[PropertiesToLoad.Count];
            PropertiesToLoad.CopyTo(attributes, 0);
            // Samba does not construct msDS-PrincipalName (DOMAIN\sAMAccountName), as AD does.
            bool principalName = Array.Exists(attributes, a => a.Equals("msDS-PrincipalName", StringComparison.OrdinalIgnoreCase));
            if (principalName)
            {
                Array.Resize(ref attributes, attributes.Length + 1);
                attributes[attributes.Length - 1] = "sAMAccountName";
            }
            var found = new List<SearchResult>();
            var connection = SearchRoot.Connect();
            try
            {
                string netBiosName = null;
                foreach (var entry in LdapSession.Search(connection, dn, SearchScope, Filter, attributes.Length == 0 ? null : attributes, PropertyNamesOnly))
                {
                    var values = LdapSession.Attributes(entry);
                    if (principalName && !values.ContainsKey("msDS-PrincipalName") && values.ContainsKey("sAMAccountName"))
                    {
                        netBiosName = netBiosName ?? LdapSession.NetBiosName(connection);
                        values["msDS-PrincipalName"] = new object[] { netBiosName + "\\" + values["sAMAccountName"][0] };
                    }
                    // The whole answer is read even when one entry is wanted: the next operation
                    // binds the connection anew, which must wait until no answer is outstanding.
                    if (limit == 0 || found.Count < limit)
                    {
                        found.Add(new SearchResult(SearchRoot, prefix + entry.DN, values));
                    }
                }
            }
            finally
            {
                LdapSession.Release();
            }
            return found;
        }

        public void Dispose()
        {
        }
    }
}
