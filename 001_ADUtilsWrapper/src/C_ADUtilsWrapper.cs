/*
 * Wraps Active Directory access behind I_ADUtilsWrapper. It checks a user's credentials against a
 * domain, lists the groups a user belongs to and tests whether a user is in an SSO group, by
 * default "infSSO". Each main operation starts in GetDomainDirectoryEntry, which reads the
 * target's RootDSE anonymously, builds an LDAP path to its DNS host and naming context, probes it
 * with DomainExists, and returns an entry bound with the configured credentials, or null. User and
 * group lookups then search under that entry and return entries with their key attributes
 * preloaded. The bind settings, SSL flag and port are fixed once in the constructor and read by
 * every path builder; Log appends to a size-capped file beside the application when debug logging
 * is on. The methods named Old and those marked Obsolete are separate routes that the main methods
 * do not call.
 */
using ADUtilsWrapper.Model;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.ActiveDirectory;
using System.DirectoryServices.Protocols;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;

namespace ADUtilsWrapper
{
    /// <seealso cref="I_ADUtilsWrapper" />
    /// <inheritdoc cref="I_ADUtilsWrapper" />
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F5065CF8-B596-49D7-8B3E-FE3B97C86570")]
    public class C_ADUtilsWrapper : I_ADUtilsWrapper
    {
        /// <summary>
        /// Log size cap in bytes (2 × 1024 × 1024); once the file is larger, the next Log call cuts
        /// it to its second half before appending.
        /// </summary>
        private const long MaxLogFileSize = 2097152;

        /// <summary>
        /// Returned by AuthenticateUserOld1 when the domain rejects the credentials; there an empty
        /// string means success.
        /// </summary>
        internal const string msgInvalidUser = "Invalid user";

        internal const string ldapUriPort = ":393";
        /// <summary>
        /// Port suffix chosen by GetLdapPort when SSL is on and no explicit port is set, and always
        /// appended by AuthenticateUserOld2 under SSL.
        /// </summary>
        internal const string ldapUriSecurePort = ":636";
        /// <summary>
        /// Scheme for every path this class builds; SSL shows up only in the port suffix, never in
        /// this prefix.
        /// </summary>
        internal const string ldapUriProtocol = "LDAP://";
        internal const string ldapSecureUriProtocol = "LDAPS://";
        internal const string ldapRootDse = "RootDSE";

        /// <summary>
        /// Group used by IsSsoEnabledForDomainUser when it is given a blank group name.
        /// </summary>
        internal const string defaultSsoLdapGroupName = "infSSO";

        /// <summary>
        /// Checked at the top of every Log call; fixed at construction.
        /// </summary>
        private readonly bool debugLog;

        /// <summary>
        /// Non-null only when the context asks for a non-anonymous bind and supplies a username;
        /// UseBindCredentials tests exactly this.
        /// </summary>
        private readonly NetworkCredential bindCredentials;
        private readonly bool bindAnonymous;
        /// <summary>
        /// These flags make GetBindUsername and GetBindPassword return null for a value the context
        /// never supplied, whatever the credential object holds for it.
        /// </summary>
        private readonly bool bindUsernameIsNull;
        private readonly bool bindPasswordIsNull;

        private readonly bool useSSL;
        /// <summary>
        /// Zero or negative means no explicit port; GetLdapPort then falls back to the SSL port or
        /// to no suffix.
        /// </summary>
        private readonly int ldapPort;


        /// <summary>
        /// Reads the context only here; all later behaviour depends on the fields copied from it.
        /// </summary>
        internal C_ADUtilsWrapper(ADUtilsContext adUtilsContext)
        {
            // Logging is switched on when no context is given. The log call that follows therefore
            // runs before any other field is set; then a new context's defaults stand in for it.
            debugLog = adUtilsContext?.DebugLog ?? true;
            Log($"ADUtilsWrapper({adUtilsContext?.ToString() ?? "(null)"}) v{typeof(C_ADUtilsWrapper).Assembly.GetName().Version?.ToString()}");
            adUtilsContext = adUtilsContext ?? new ADUtilsContext();

            bindAnonymous = adUtilsContext.BindAnonymous;
            bindUsernameIsNull = !adUtilsContext.HasBindUsername;
            bindPasswordIsNull = !adUtilsContext.HasBindPassword;

            // An anonymous bind wins over a supplied username: no credential object is built and
            // both getters return null. A password given without a username is ignored the same
            // way.
            if (!bindAnonymous && !bindUsernameIsNull)
            {
                // BindPassword may be absent, in which case null is passed, and bindPasswordIsNull
                // still makes GetBindPassword report null.
                bindCredentials = new NetworkCredential(
                    adUtilsContext.BindUsername.Value,
                    adUtilsContext.BindPassword?.Value);
            }

            useSSL = adUtilsContext.UseSSL;
            ldapPort = adUtilsContext.Port;

            // The password is logged only as a mask or "(null)", never in clear.
            Log($"useBindAnonymous={UseBindAnonymous()}, bindUsername={GetBindUsername() ?? "(null)"}, bindPassword={(GetBindPassword() != null ? "*****" : "(null)")}, useBindCredentials={UseBindCredentials()}, useSSL={useSSL}, ldapPort={ldapPort}");
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        private bool UseBindCredentials()
        {
            return bindCredentials != null;
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        private bool UseBindAnonymous()
        {
            return bindAnonymous;
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        private string GetBindUsername()
        {
            // Null both for anonymous binds and when no username was given, so DirectoryEntry
            // constructors below receive null rather than an empty name.
            if (!UseBindCredentials() || bindUsernameIsNull)
            {
                return null;
            }

            return bindCredentials.UserName;
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        private string GetBindPassword()
        {
            // Null when no credentials were built or the context had no password, even though a
            // credential object exists in the latter case.
            if (!UseBindCredentials() || bindPasswordIsNull)
            {
                return null;
            }

            return bindCredentials.Password;
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        public ADUtilsOdgovor AuthenticateUser(string domain, string username, string password)
        {
            // Negotiate maps to AuthenticationTypes.Secure in AuthTypeToAuthenticationType.
            return AuthenticateUser(domain, username, password, ADUtilsAuthType.Negotiate);
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        public ADUtilsOdgovor AuthenticateUser(string domain, string username, string password, ADUtilsAuthType authType)
        {
            // The helper gets three callbacks: the work itself, a check on its result that may
            // throw, and a sink that forwards log lines to Log.
            return Execution.ExecuteAndHandleErrors<ADUtilsOdgovor>(() =>
            {
                // The domain entry is resolved with the configured bind credentials; its Username,
                // Password and AuthenticationType are then replaced by the user's own before
                // anything is searched.
                using (var domainDirectoryEntry = GetDomainDirectoryEntry(domain))
                {
                    if (domainDirectoryEntry == null)
                    {
                        throw new InvalidOperationException("Neveljavno/neznano ime domene.");
                    }

                    if (string.IsNullOrWhiteSpace(username))
                    {
                        throw new ArgumentException("Uporabniško ime mora biti podano.", nameof(username));
                    }

                    // Only null is rejected; an empty password string passes this check and goes
                    // on to the bind.
                    if (password is null)
                    {
                        throw new ArgumentException("Geslo mora biti podano.", nameof(password));
                    }

                    domainDirectoryEntry.Username = username;
                    domainDirectoryEntry.Password = password;
                    domainDirectoryEntry.AuthenticationType = AuthTypeToAuthenticationType(authType);

                    // The entry binds lazily, so the user's credentials are first used when
                    // FindOne runs; a rejected bind surfaces as an exception from FindOne rather
                    // than as a null result.
                    using (var ldapSearch = new DirectorySearcher(domainDirectoryEntry))
                    {
                        var searchResult = ldapSearch.FindOne();
                        if (searchResult == null)
                        {
                            throw new InvalidOperationException("Poizvedba ni vrnila ustreznega odgovora.");
                        }

                        // Reaching here means the bind with the user's credentials succeeded and
                        // the domain root returned an entry.
                        return true;
                    }
                }
            }, (resultObject, odgovor) =>
            {
                if (resultObject == null)
                {
                    throw new InvalidOperationException("Poizvedba ni vrnila ustreznega odgovora.");
                }
            }, logLine =>
            {
                Log(logLine);
            });
        }
        /// <summary>
        /// Authenticates the user with this server. (OLD 2)
        /// </summary>
        /// <param name="username">The username to be authenticated.</param>
        /// <param name="password">The password used for authentication.</param>
        public string AuthenticateUserOld2(string domain, string username, string password, ADUtilsAuthType authType)
        {
            // A blank or null domain becomes an empty address; otherwise the value is trimmed.
            string ldapAddress = String.IsNullOrWhiteSpace(domain) ? string.Empty : domain.Trim();

            // Integers cast to ADUtilsAuthType that name no member fall back to Negotiate.
            if (!Enum.IsDefined(typeof(ADUtilsAuthType), authType))
            {
                authType = ADUtilsAuthType.Negotiate;
            }

            if (useSSL)
            {
                // For example "corp.example" becomes "corp.example:636"; without SSL no port is
                // added, and ldapPort is not consulted on this path.
                ldapAddress = ldapAddress + ldapUriSecurePort;
            }

            // The credential's domain part is the same address string, port suffix included.
            NetworkCredential credentials = new NetworkCredential(username, password, ldapAddress);

            try
            {
                using (LdapConnection connection = new LdapConnection(ldapAddress))
                {
                    // Returning null offers no client certificate when the server requests one.
                    connection.SessionOptions.QueryClientCertificate = (conn, trustedCAnames) => null;
                    connection.SessionOptions.SecureSocketLayer = useSSL;
                    connection.SessionOptions.ProtocolVersion = 3;
                    // ADUtilsAuthType and the Protocols AuthType number their members differently,
                    // so each member maps to the AuthType of its name; None, which AuthType lacks,
                    // binds as Basic, as AuthTypeToAuthenticationType treats None and Basic alike.
                    connection.AuthType = authType == ADUtilsAuthType.None ? AuthType.Basic : (AuthType)Enum.Parse(typeof(AuthType), authType.ToString());

                    // Bind throws LdapException when the server rejects the credentials; the using
                    // block closes the connection on both outcomes.
                    connection.Bind(credentials);
                }

                // Empty string is the success value; any other return is an error description.
                return string.Empty;

            }
            catch (LdapException ldapException)
            {
                // For example "The supplied credential is invalid. (49: ...)", joining the
                // message, the LDAP result code and the server's text.
                return ($"{ldapException.Message} ({ldapException.ErrorCode}: {ldapException.ServerErrorMessage})");
            }
            catch (Exception exception)
            {
                return ($"Unexpected error ({exception.GetType().ToString()}): {exception.Message}");
            }
        }

        /// <summary>
        /// Authenticates the user with this server. (OLD 1)
        /// </summary>
        /// <param name="username">The username to be authenticated.</param>
        /// <param name="password">The password used for authentication.</param>
        public string AuthenticateUserOld1(string domain, string username, string password)
        {
            try
            {
                using (var domainContext = new PrincipalContext(ContextType.Domain, domain))
                {
                    // A false from ValidateCredentials yields msgInvalidUser; failures to reach
                    // the domain come back through the catch as "Unexpected error (...)" text
                    // instead.
                    return domainContext.ValidateCredentials(username, password) ? string.Empty : msgInvalidUser;
                }
            }
            catch (Exception exception)
            {
                return ($"Unexpected error ({exception.GetType().ToString()}): {exception.Message}");
            }
        }

        /// <summary>
        /// Maps the wrapper's auth type to DirectoryEntry flags: None and Basic give None (a simple
        /// bind), Anonymous gives Anonymous, and Negotiate, Ntlm, Digest and any undefined value
        /// give Secure.
        /// </summary>
        internal AuthenticationTypes AuthTypeToAuthenticationType(ADUtilsAuthType authType)
        {
            AuthenticationTypes at = AuthenticationTypes.None;
            switch (authType)
            {
                case ADUtilsAuthType.None:
                    at = AuthenticationTypes.None;
                    break;
                case ADUtilsAuthType.Anonymous:
                    at = AuthenticationTypes.Anonymous;
                    break;
                case ADUtilsAuthType.Basic:
                    at = AuthenticationTypes.None;
                    break;
                case ADUtilsAuthType.Negotiate:
                case ADUtilsAuthType.Ntlm:
                case ADUtilsAuthType.Digest:
                    at = AuthenticationTypes.Secure;
                    break;
                // Undefined values are handled like Negotiate, so an unexpected input still asks
                // for a Secure bind.
                default:
                    at = AuthenticationTypes.Secure;
                    break;
            }

            return at;
        }

        private string GetLdapUriProtocol()
        {
            return ldapUriProtocol;
        }

        private string GetLdapPort()
        {
            // An explicit port wins: ldapPort 3268 gives ":3268" whether or not SSL is on.
            if (ldapPort > 0)
            {
                return ":" + ldapPort;
            }

            if (useSSL)
            {
                return ldapUriSecurePort;
            }

            // With neither setting no suffix is added, and the scheme's default port applies.
            return string.Empty;
        }

        /// <summary>
        /// Escapes the characters that carry meaning in an LDAP filter value as a backslash plus
        /// two hex digits, e.g. "a*(b)" becomes "a\2a\28b\29", so user input cannot change the
        /// filter's structure.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            // Null passes through; concatenated into a filter it produces an empty value, though
            // both lookups reject blank names before building their filters.
            if (value == null)
            {
                return null;
            }

            var escaped = new StringBuilder(value.Length);
            // Each input character is handled once, so the backslashes added by escaping are never
            // escaped a second time.
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\':
                        escaped.Append("\\5c");
                        break;
                    case '*':
                        escaped.Append("\\2a");
                        break;
                    case '(':
                        escaped.Append("\\28");
                        break;
                    case ')':
                        escaped.Append("\\29");
                        break;
                    case '\0':
                        escaped.Append("\\00");
                        break;
                    default:
                        escaped.Append(c);
                        break;
                }
            }

            return escaped.ToString();
        }

        private DirectoryEntry GetDomainDirectoryEntry(string domain)
        {
            // Trimmed so stray spaces do not end up inside the LDAP path; null stays null.
            domain = domain?.Trim();
            string domainUri = GetLdapUriProtocol() + domain + GetLdapPort();

            bool domainExists = false;

            try
            {
                var ldapRootDSeUri = GetLdapUriProtocol() + string.Join("", domain + GetLdapPort(), "/").TrimStart('/') + ldapRootDse;
                Log(ldapRootDSeUri);

                // The RootDSE is always read anonymously, whatever bind the context configures,
                // since only its public attributes are needed.
                var bindType = AuthTypeToAuthenticationType(ADUtilsAuthType.Anonymous);
                
                using (var de = new DirectoryEntry(ldapRootDSeUri, null, null, bindType))
                {
                    // A missing attribute leaves Value null and ToString throws; the catch below
                    // turns that into a null result.
                    var defaultNamingContext = de.Properties["defaultNamingContext"].Value.ToString();
                    Log(defaultNamingContext);

                    var dnsHostName = de.Properties["dnsHostName"].Value.ToString();
                    Log(dnsHostName);

                    domainUri = GetLdapUriProtocol() + string.Join("", dnsHostName + GetLdapPort(), "/").TrimStart('/') + defaultNamingContext;
                    Log(domainUri);

                    domainExists = DomainExists(domainUri);
                }
            }
            catch (Exception exception)
            {
                // Any failure here (unreachable server, missing attribute, or an error
                // DomainExists rethrows) is only logged; domainExists stays false and the method
                // returns null, which callers report as an unknown domain.
                Log($"GetDomainDirectoryEntry EXCEPTION: {exception.ToString()}");
            }


            if (domainExists)
            {
                var bindType = AuthTypeToAuthenticationType(UseBindAnonymous() ? ADUtilsAuthType.Anonymous : ADUtilsAuthType.Negotiate);
                // Bound with the configured credentials; the caller owns the entry and must
                // dispose it.
                return new DirectoryEntry(domainUri, GetBindUsername(), GetBindPassword(), bindType);
            }

            return null;
        }

        private DirectoryEntry GetDomainUserDirectoryEntry(string domain, string username)
        {
            return GetDomainUserDirectoryEntry(null, domain, username);
        }

        private DirectoryEntry GetDomainUserDirectoryEntry(DirectoryEntry domainDirectoryEntry, string domain, string username)
        {
            // When the caller passes a domain entry, domainDE is null, the using disposes nothing
            // and the caller's entry stays open; otherwise this method resolves its own domain
            // entry and disposes it on return.
            using (var domainDE = (domainDirectoryEntry != null) ? null : GetDomainDirectoryEntry(domain))
            {
                if (domainDirectoryEntry == null)
                {
                    domainDirectoryEntry = domainDE;
                }

                if (domainDirectoryEntry == null)
                {
                    throw new InvalidOperationException("Neveljavno/neznano ime domene.");
                }

                if (string.IsNullOrWhiteSpace(username))
                {
                    throw new ArgumentException("Uporabniško ime mora biti podano.", nameof(username));
                }

                var samAccountName = username;

                // Exact match on sAMAccountName, with the name escaped before it goes into the
                // filter.
                using (var directorySearcher = new DirectorySearcher(domainDirectoryEntry)
                {
                    Filter = "(sAMAccountName=" + EscapeLdapFilterValue(samAccountName) + ")"
                })
                {
                    // canonicalName is a constructed attribute, returned only when named; the same
                    // list is named again below because GetDirectoryEntry gives a new entry whose
                    // cache RefreshCache must fill.
                    directorySearcher.PropertiesToLoad.AddRange(new string[] { "canonicalName", "distinguishedName", "objectGuid", "objectSid" });

                    try
                    {
                        var searchResult = directorySearcher.FindOne();
                        DirectoryEntry searchResultEntry = null;
                        if (searchResult != null)
                        {
                            searchResultEntry = searchResult.GetDirectoryEntry();
                            // Preloading these lets callers read Properties["distinguishedName"]
                            // and ["canonicalName"] directly from the returned entry.
                            searchResultEntry.RefreshCache(new string[] {
                                "canonicalName",
                                "distinguishedName",
                                "objectGuid",
                                "objectSid",
                            });
                        }

                        // Null when no account matches; a returned entry belongs to the caller,
                        // who disposes it.
                        return searchResultEntry;
                    }
                    catch (Exception)
                    {
                        // Any search or cache error also yields null, so callers report an unknown
                        // user instead of the underlying error.
                        return null;
                    }
                }
            }
        }

        private DirectoryEntry GetDomainGroupDirectoryEntry(string domain, string groupName)
        {
            return GetDomainGroupDirectoryEntry(null, domain, groupName);
        }

        /// <summary>
        /// Same borrowing and disposal pattern as the user lookup, but restricted to group objects.
        /// </summary>
        private DirectoryEntry GetDomainGroupDirectoryEntry(DirectoryEntry domainDirectoryEntry, string domain, string groupName)
        {
            using (var domainDE = (domainDirectoryEntry != null) ? null : GetDomainDirectoryEntry(domain))
            {
                if (domainDirectoryEntry == null)
                {
                    domainDirectoryEntry = domainDE;
                }

                if (domainDirectoryEntry == null)
                {
                    throw new InvalidOperationException("Neveljavno/neznano ime domene.");
                }

                if (string.IsNullOrWhiteSpace(groupName))
                {
                    throw new ArgumentException("Ime grupe mora biti podano.", nameof(groupName));
                }

                var samAccountName = groupName;

                // The given group name is matched against the group's name attribute.
                using (var directorySearcher = new DirectorySearcher(domainDirectoryEntry)
                {
                    Filter = "(&(objectCategory=group)(objectClass=group)(name=" + EscapeLdapFilterValue(samAccountName) + "))"
                })
                {
                    directorySearcher.PropertiesToLoad.AddRange(new string[] { "canonicalName", "distinguishedName", "objectGuid", "objectSid" });

                    try
                    {
                        var searchResult = directorySearcher.FindOne();
                        DirectoryEntry searchResultEntry = null;
                        if (searchResult != null)
                        {
                            searchResultEntry = searchResult.GetDirectoryEntry();
                            searchResultEntry.RefreshCache(new string[] {
                                "canonicalName",
                                "distinguishedName",
                                "objectGuid",
                                "objectSid",
                            });
                        }

                        return searchResultEntry;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
            }
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        public LdapGroup[] GetGroupsForDomainUser(string domain, string username)
        {
            // Runs outside Execution.ExecuteAndHandleErrors, so every failure, including an
            // unknown domain or user, reaches the caller as an exception.
            using (var domainDirectoryEntry = GetDomainDirectoryEntry(domain))
            {
                if (domainDirectoryEntry == null)
                {
                    throw new InvalidOperationException("Neveljavno/neznano ime domene.");
                }

                // The open domain entry is passed in, so the user lookup reuses it rather than
                // resolving the domain a second time.
                using (var userDirectoryEntry = GetDomainUserDirectoryEntry(domainDirectoryEntry, domain, username))
                {
                    if (userDirectoryEntry == null)
                    {
                        throw new InvalidOperationException("Neveljavno/neznano uporabniško ime.");
                    }

                    // Both attributes were loaded by RefreshCache in GetDomainUserDirectoryEntry.
                    var distinguishedName = userDirectoryEntry.Properties["distinguishedName"].Value.ToString();
                    var canonicalName = userDirectoryEntry.Properties["canonicalName"].Value.ToString();

                    var groups = new List<LdapGroup>();


                    // Searches the whole domain subtree for groups whose member attribute
                    // satisfies the extended matching rule in the filter against the user's
                    // escaped distinguished name.
                    using (var directorySearcher = new DirectorySearcher(domainDirectoryEntry)
                    {
                        Filter = "(&(objectCategory=group)(objectClass=group)(member:1.2.840.113556.1.4.1941:=" + EscapeLdapFilterValue(distinguishedName) + "))",
                        SearchScope = System.DirectoryServices.SearchScope.Subtree
                    })
                    {
                        // These attributes fill the LdapGroup fields below; each must be present
                        // on every hit, since index 0 is read without a check.
                        directorySearcher.PropertiesToLoad.Add("msDS-PrincipalName");
                        directorySearcher.PropertiesToLoad.Add("cn");
                        directorySearcher.PropertiesToLoad.Add("sAMAccountName");
                        directorySearcher.PropertiesToLoad.Add("name");
                        directorySearcher.PropertiesToLoad.Add("distinguishedName");
                        directorySearcher.PropertiesToLoad.Add("canonicalName");

                        using (var results = directorySearcher.FindAll())
                        {
                            foreach (SearchResult result in results)
                            {
                                // canonicalName "corp.example/Groups/Sales" gives DomainName
                                // "corp.example"; msDS-PrincipalName "CORP\Sales" gives
                                // DomainNetBiosName "CORP".
                                groups.Add(new LdapGroup
                                {
                                    DomainName = result.Properties["canonicalName"][0].ToString().Substring(0, result.Properties["canonicalName"][0].ToString().IndexOf("/", StringComparison.Ordinal)),
                                    DomainNetBiosName = result.Properties["msDS-PrincipalName"][0].ToString().Substring(0, result.Properties["msDS-PrincipalName"][0].ToString().IndexOf("\\", StringComparison.Ordinal)),
                                    CN = result.Properties["cn"][0].ToString(),
                                    SamAccountName = result.Properties["sAMAccountName"][0].ToString(),
                                    Name = result.Properties["name"][0].ToString(),
                                    DistinguishedName = result.Properties["distinguishedName"][0].ToString(),
                                });
                            }
                        }
                    }

                    return groups.ToArray();
                }
            }
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        public string GetDefaultSsoLadpGroupName()
        {
            return defaultSsoLdapGroupName;
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        public bool IsSsoEnabledForDomainUser(string domain, string username)
        {
            // Defaults to the "infSSO" group, then to matching by SamAccountName in the next
            // overload.
            return IsSsoEnabledForDomainUser(domain, username, GetDefaultSsoLadpGroupName());
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        public bool IsSsoEnabledForDomainUser(string domain, string username, string ssoGroupName)
        {
            return IsSsoEnabledForDomainUser(domain, username, ssoGroupName, LdapGroupNameMatcher.SamAccountName);
        }

        /// <inheritdoc cref="I_ADUtilsWrapper"/>
        public bool IsSsoEnabledForDomainUser(string domain, string username, string ssoGroupName, LdapGroupNameMatcher ssoGroupNameMatcher)
        {
            // A blank name falls back to the default group; any other name is trimmed, e.g. "
            // Admins " becomes "Admins".
            ssoGroupName = string.IsNullOrWhiteSpace(ssoGroupName) ? GetDefaultSsoLadpGroupName() : ssoGroupName.Trim();
            if (string.IsNullOrWhiteSpace(ssoGroupName))
            {
                throw new ArgumentException("Ime SSO grupe mora biti podano.", nameof(ssoGroupName));
            }

            using (var domainDirectoryEntry = GetDomainDirectoryEntry(domain))
            {
                if (domainDirectoryEntry == null)
                {
                    throw new InvalidOperationException("Neveljavno/neznano ime domene.");
                }

                // Both lookups run before either result is checked, so an unknown user is reported
                // first even when the group is missing too.
                using (DirectoryEntry domainUserDirectoryEntry = GetDomainUserDirectoryEntry(domainDirectoryEntry, domain, username))
                {
                    using (DirectoryEntry domainGroupDirectoryEntry = GetDomainGroupDirectoryEntry(domainDirectoryEntry, domain, ssoGroupName))
                    {
                        if (domainUserDirectoryEntry == null)
                        {
                            throw new InvalidOperationException("Neveljavno/neznano uporabniško ime.");
                        }

                        if (domainGroupDirectoryEntry == null)
                        {
                            throw new InvalidOperationException("Neveljavno/neznano ime uporabniške skupine.");
                        }

                        var odgovor = Execution.ExecuteAndHandleErrors<ADUtilsOdgovor>(() =>
                        {
                            var distinguishedName = domainUserDirectoryEntry.Properties["distinguishedName"].Value.ToString();
                            var canonicalName = domainUserDirectoryEntry.Properties["canonicalName"].Value.ToString();

                            var distinguishedNameGroup = domainGroupDirectoryEntry.Properties["distinguishedName"].Value.ToString();
                            var canonicalNameGroup = domainGroupDirectoryEntry.Properties["canonicalName"].Value.ToString();

                            // Rooted at the SSO group's own entry with subtree scope, the search
                            // can only hit that group or groups beneath it in the tree whose
                            // member attribute satisfies the filter for the user's DN; any hit
                            // means enabled.
                            using (var directorySearcher = new DirectorySearcher(domainGroupDirectoryEntry)
                            {
                                PropertyNamesOnly = true,
                                Filter = "(&(objectCategory=group)(objectClass=group)(member:1.2.840.113556.1.4.1941:=" + EscapeLdapFilterValue(distinguishedName) + "))",
                                SearchScope = System.DirectoryServices.SearchScope.Subtree
                            })
                            {
                                // Only whether a hit exists matters, so just objectGuid is
                                // requested and PropertyNamesOnly skips the values.
                                directorySearcher.PropertiesToLoad.AddRange(new string[]
                                {
                                    "objectGuid"
                                });

                                SearchResult result = directorySearcher.FindOne();
                                return result != null;
                            }

                        }, (resultObject, odgovor) =>
                        {
                            if (resultObject == null)
                            {
                                throw new InvalidOperationException("Poizvedba ni vrnila ustreznega odgovora.");
                            }

                            // The work callback returns a bool, so this cast holds whenever the
                            // result is non-null.
                            odgovor.OperationStatus = (bool)resultObject;
                        }, logLine =>
                        {
                            Log(logLine);
                        });

                        // A false status carrying a non-blank ErrorMessage is thrown as
                        // InvalidOperationException with that text; false without a message is
                        // returned as a plain no.
                        if (!odgovor.OperationStatus && !string.IsNullOrWhiteSpace(odgovor.ErrorMessage))
                        {
                            throw new InvalidOperationException(odgovor.ErrorMessage);
                        }

                        return odgovor.OperationStatus;
                    }
                }
            }
        }




        /// <summary>
        /// Earlier route that fetches all the user's groups with GetGroupsForDomainUser and
        /// compares them in memory.
        /// </summary>
        [Obsolete]
        private bool IsSsoEnabledForDomainUserOld1(string domain, string username, string ssoGroupName, LdapGroupNameMatcher ssoGroupNameMatcher)
        {
            ssoGroupName = string.IsNullOrWhiteSpace(ssoGroupName) ? GetDefaultSsoLadpGroupName() : ssoGroupName.Trim();
            if (string.IsNullOrWhiteSpace(ssoGroupName))
            {
                throw new ArgumentException("Ime SSO grupe mora biti podano.", nameof(ssoGroupName));
            }

            // Values outside the enum fall back to SamAccountName.
            if (!Enum.IsDefined(typeof(LdapGroupNameMatcher), ssoGroupNameMatcher))
            {
                ssoGroupNameMatcher = LdapGroupNameMatcher.SamAccountName;
            }

            var ldapGroups = GetGroupsForDomainUser(domain, username);
            // No groups at all answers false without comparing anything.
            if (ldapGroups == null || ldapGroups.Length < 1)
            {
                return false;
            }

            for (int i = 0; i < ldapGroups.Length; i++)
            {
                var ldapGroup = ldapGroups[i];
                if (ldapGroup != null)
                {
                    // string.Equals compares ordinally and case-sensitively, so "infsso" does not
                    // match "infSSO"; the first group that matches returns true.
                    switch (ssoGroupNameMatcher)
                    {
                        case LdapGroupNameMatcher.CN:
                            if (ssoGroupName.Equals(ldapGroup.CN))
                            {
                                return true;
                            }
                            break;

                        case LdapGroupNameMatcher.SamAccountName:
                            if (ssoGroupName.Equals(ldapGroup.SamAccountName))
                            {
                                return true;
                            }
                            break;

                        case LdapGroupNameMatcher.Name:
                            if (ssoGroupName.Equals(ldapGroup.Name))
                            {
                                return true;
                            }
                            break;

                        case LdapGroupNameMatcher.DistinguishedName:
                            if (ssoGroupName.Equals(ldapGroup.DistinguishedName))
                            {
                                return true;
                            }
                            break;
                    }
                }
            }

            return false;
        }

        [Obsolete]
        private string GetCurrentDomainName()
        {
            // The serverless path lets the directory choose the server; the result is a
            // naming-context DN such as "DC=corp,DC=example".
            using (var rootDse = new DirectoryEntry(ldapUriProtocol + ldapRootDse))
            {
                return rootDse.Properties["defaultNamingContext"][0].ToString();
            }
        }

        [Obsolete]
        private string GetCurrentDomainPath()
        {
            return ldapUriProtocol + GetCurrentDomainName();
        }
        [Obsolete]
        private Domain GetDomain(string ldapName)
        {
            return Domain.GetDomain(new DirectoryContext(DirectoryContextType.Domain, ldapName));
        }

        /// <summary>
        /// Answers whether a bind to the given path succeeds, using the configured credentials and
        /// the same Anonymous or Negotiate choice as GetDomainDirectoryEntry.
        /// </summary>
        internal bool DomainExists(string ldapUri)
        {
            Log($"DomainExists (bind): {ldapUri}");

            var bindType = AuthTypeToAuthenticationType(UseBindAnonymous() ? ADUtilsAuthType.Anonymous : ADUtilsAuthType.Negotiate);
            using (var directoryEntry = new DirectoryEntry(ldapUri, GetBindUsername(), GetBindPassword(), bindType))
            {
                try
                {
                    // Reading NativeObject forces the bind, so server and credential errors appear
                    // here rather than at some later property access.
                    _ = directoryEntry.NativeObject;
                    return true;
                }
                catch (COMException ex)
                {
                    Log($"DomainExists EXCEPTION: {ex.ToString()}");

                    // -2147016656, -2147024893 or -2147022676
                    if (ex.ErrorCode == -2147016656 || ex.ErrorCode == -2147024893 || ex.ErrorCode == -2147022676)
                    {
                        return false;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the last non-null value in the collection whose runtime type is exactly T.
        /// </summary>
        public static T getLdapPropertyValue<T>(PropertyValueCollection property)
        {
            object obj = null;

            foreach (object item in property)
            {
                if (item != null)
                {
                    // Exact type equality: a value of a derived type, or a boxed int when T is
                    // long, does not match.
                    if (item.GetType().Equals(typeof(T)))
                    {
                        obj = item;
                    }
                }
            }

            // With no match obj stays null: a reference-type T gets null, while a non-nullable
            // value-type T throws NullReferenceException on unboxing.
            return (T)obj;
        }

        /// <summary>
        /// Earlier route that collects the user's direct group memberships from every domain of the
        /// user's forest and then from inbound or two-way trusted domains outside it.
        /// </summary>
        [Obsolete]
        private IEnumerable<LdapGroup> GetUsersGroupsAllDomains(DirectoryEntry de, string ldapDomainName)
        {
            var groups = new List<LdapGroup>();

            // The cache is refreshed first so the three reads below see these attributes;
            // objectSid arrives as a byte array.
            de.RefreshCache(new string[] { "canonicalName", "objectSid", "distinguishedName" });

            var distinguishedName = de.Properties["distinguishedName"].Value.ToString();
            var canonicalName = de.Properties["canonicalName"].Value.ToString();
            // Converts the binary SID to its string form, e.g. "S-1-5-21-...", which the
            // trusted-domain search needs.
            var sid = new SecurityIdentifier((byte[])de.Properties["objectSid"].Value, 0).ToString();

            // users domain
            var usersDomainName = canonicalName.Substring(0, canonicalName.IndexOf("/", StringComparison.Ordinal));
            // The user's domain is taken from the canonicalName prefix and opened with the bind
            // credentials to reach its forest.
            var currentForestDomain = Domain.GetDomain(new DirectoryContext(DirectoryContextType.Domain, usersDomainName, GetBindUsername(), GetBindPassword()));

            // Filled during the forest loop and used afterwards to skip trusts that point back
            // into the same forest.
            var currentForestDomainNames = new List<string>();
            foreach (var forestDomain in currentForestDomain.Forest.Domains)
            {
                currentForestDomainNames.Add(((Domain)forestDomain).Name);
                // The root is built from the domain name alone, without bind credentials, and the
                // filter tests member for equality, so only direct memberships are found.
                var searcher = new DirectorySearcher
                {
                    SearchRoot = new DirectoryEntry(ldapUriProtocol + ((Domain)forestDomain).Name),
                    Filter = "(&(objectClass=group)(member=" + EscapeLdapFilterValue(distinguishedName) + "))",
                    PropertiesToLoad =
                    {
                        "msDS-PrincipalName",
                        "cn",
                        "sAMAccountName",
                        "name",
                        "distinguishedName"
                    }
                };

                using (var users = searcher.FindAll())
                {
                    foreach (SearchResult result in users)
                    {
                        // DomainName here is the forest domain's DNS name, not a prefix of the
                        // group's canonicalName.
                        groups.Add(new LdapGroup
                        {
                            DomainName = ((Domain)forestDomain).Name,
                            DomainNetBiosName = result.Properties["msDS-PrincipalName"][0].ToString().Substring(0, result.Properties["msDS-PrincipalName"][0].ToString().IndexOf("\\", StringComparison.Ordinal)),
                            CN = result.Properties["cn"][0].ToString(),
                            SamAccountName = result.Properties["sAMAccountName"][0].ToString(),
                            Name = result.Properties["name"][0].ToString(),
                            DistinguishedName = result.Properties["distinguishedName"][0].ToString()
                        });
                    }
                }
            }

            // trusted domains
            var trusts = currentForestDomain.GetAllTrustRelationships();
            // Without any trusts the forest results are final.
            if (trusts.Count == 0)
            {
                return groups;
            }

            foreach (var trust in trusts)
            {
                var domain = (TrustRelationshipInformation)trust;
                // In-forest targets were already searched, and outbound-only trusts are skipped.
                if (currentForestDomainNames.Contains(domain.TargetName) ||
                    domain.TrustDirection == TrustDirection.Outbound)
                {
                    continue;
                }

                // Opened by DNS name and refreshed so its distinguishedName can anchor the foreign
                // principal path below.
                var usersDomain = new DirectoryEntry(ldapUriProtocol + domain.TargetName);
                usersDomain.RefreshCache(new string[] { "distinguishedName" });
                var domainDistinguishedName = usersDomain.Properties["distinguishedName"].Value.ToString();

                // A user from another forest appears in this domain as a foreign security
                // principal, e.g.
                // "CN=S-1-5-21-...,CN=ForeignSecurityPrincipals,DC=partner,DC=example".
                var foreignSecurityPrincipal = "CN=" + sid + ",CN=ForeignSecurityPrincipals," + domainDistinguishedName;

                var searcher = new DirectorySearcher
                {
                    SearchRoot = usersDomain,
                    Filter = "(&(objectClass=group)(member=" + EscapeLdapFilterValue(foreignSecurityPrincipal) + "))",
                    PropertiesToLoad =
                    {
                        "msDS-PrincipalName",
                        "cn",
                        "sAMAccountName",
                        "name",
                        "distinguishedName"
                    }
                };

                using (var users = searcher.FindAll())
                {
                    foreach (SearchResult result in users)
                    {
                        groups.Add(new LdapGroup
                        {
                            DomainName = domain.TargetName,
                            DomainNetBiosName = result.Properties["msDS-PrincipalName"][0].ToString().Substring(0, result.Properties["msDS-PrincipalName"][0].ToString().IndexOf("\\", StringComparison.Ordinal)),
                            CN = result.Properties["cn"][0].ToString(),
                            SamAccountName = result.Properties["sAMAccountName"][0].ToString(),
                            Name = result.Properties["name"][0].ToString(),
                            DistinguishedName = result.Properties["distinguishedName"][0].ToString()
                        });
                    }
                }
            }

            // Forest results come first, then trusted-domain results, in enumeration order.
            return groups;
        }

        /// <summary>
        /// Appends one timestamped line to "ADUtilsWrapper.log" in the application base directory
        /// when debug logging is on; does nothing otherwise.
        /// </summary>
        private void Log(string logLine)
        {
            if (!debugLog)
            {
                return;
            }

            string logFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ADUtilsWrapper.log");

            if (File.Exists(logFilePath))
            {
                // The size is checked before each write, so the file can exceed the cap by up to
                // one line before the next call cuts it.
                if (new FileInfo(logFilePath).Length > MaxLogFileSize)
                {
                    TruncateLogFile(logFilePath);
                }
            }

            // Opened in append mode and closed again after each line.
            using (var w = new StreamWriter(logFilePath, true))
            {
                w.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} - {logLine}");
            }
        }

        /// <summary>
        /// Keeps the second half of the log by copying it to the start of the same file and cutting
        /// off the rest.
        /// </summary>
        private void TruncateLogFile(string logFilePath)
        {
            // The buffer limits the kept part to MaxLogFileSize bytes.
            byte[] buffer = new byte[MaxLogFileSize];

            using (FileStream fs = new FileStream(logFilePath, FileMode.Open, FileAccess.ReadWrite))
            {
                // For a 2,200,000-byte file, truncatePos is 1,100,000 and the following read
                // returns the last 1,100,000 bytes.
                long truncatePos = (fs.Length * 50) / 100; // Truncate at half the file
                fs.Seek(truncatePos, SeekOrigin.Begin);

                int bytesRead = fs.Read(buffer, 0, buffer.Length);

                int remainingbytes = bytesRead;

                int findHeaderIndex = remainingbytes;
                if (findHeaderIndex < 0 || findHeaderIndex >= remainingbytes)
                {
                    findHeaderIndex = 0;
                }

                // The length is reset to zero before the write, so the kept bytes start the file
                // and nothing old remains after them.
                fs.SetLength(0);
                fs.Seek(0, SeekOrigin.Begin);
                fs.Write(buffer, findHeaderIndex, bytesRead - findHeaderIndex);
            }
        }
    }
}
