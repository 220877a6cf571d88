using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ADUtilsWrapper.Model;
using Xunit;

namespace ADUtilsWrapper.Tests
{
    /// <summary>The Samba AD DC of stubs/SambaAD, started once for these tests (and left for run.sh to stop).</summary>
    public class Directory
    {
        public const string Domain = "127.0.0.1";
        // The name the DC's LDAPS certificate carries.
        public const string DomainName = "dc1.example.test";
        public const string Password = "Geslo.1234";

        public Directory()
        {
            // Walks up from the test binaries until a folder holding Enterprise.sln is found, so
            // the script path below resolves from the repository root.
            var repo = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(repo.FullName, "Enterprise.sln")))
            {
                repo = repo.Parent;
            }
            var start = Process.Start(new ProcessStartInfo("bash", "stubs/SambaAD/samba-ad.sh start") { WorkingDirectory = repo.FullName, UseShellExecute = false });
            start.WaitForExit();
            // A failing start script fails the fixture, so no test in the class runs against a
            // directory that did not start.
            Assert.Equal(0, start.ExitCode);
        }
    }

    /// <summary>
    /// xUnit builds one Directory before the first test of this class, so the DC is started once
    /// for all of them.
    /// </summary>
    public class ADUtilsWrapperTests : IClassFixture<Directory>
    {
        private readonly IADUtilsWrapperFactory factory = new ADUtilsWrapperFactory();

        public ADUtilsWrapperTests(Directory directory)
        {
        }

        /// <summary>
        /// Used where the wrapper has to search the directory for groups and SSO membership rather
        /// than only bind as the user.
        /// </summary>
        private I_ADUtilsWrapper BindWrapper() => factory.CreateBindInstance("svcbind", Directory.Password);

        [Fact]
        public void AuthenticateUser_RightPasswordSucceeds_WrongPasswordGivesTheDirectoryReason()
        {
            I_ADUtilsWrapper wrapper = factory.CreateInstance();

            Assert.True(wrapper.AuthenticateUser(Directory.Domain, "alice", Directory.Password).OperationStatus);
            var refused = wrapper.AuthenticateUser(Directory.Domain, "alice", "napacno");
            Assert.False(refused.OperationStatus);
            // The wrong-password case is matched in full, so any change to the wrapper's Slovenian
            // text breaks this test.
            Assert.Equal("LDAP napaka (DS): Neveljavno uporabniško ime ali geslo!", refused.ErrorMessage);
        }

        [Fact]
        public void AuthenticateUser_WithAuthTypeThroughEveryPreset()
        {
            // Three presets with three name forms: a NetBIOS-style name through the bind instance,
            // a UPN through the anonymous null bind, and an unknown user through the plain
            // instance, which must fail.
            Assert.True(BindWrapper().AuthenticateUser(Directory.Domain, "EXAMPLE\\bob", Directory.Password, ADUtilsAuthType.Basic).OperationStatus);
            Assert.True(factory.CreateAnonymousNullBindInstance().AuthenticateUser(Directory.Domain, "bob@example.test", Directory.Password, ADUtilsAuthType.Negotiate).OperationStatus);
            Assert.False(factory.CreateInstance().AuthenticateUser(Directory.Domain, "nihce", Directory.Password, ADUtilsAuthType.Negotiate).OperationStatus);
        }

        [Fact]
        public void AuthenticateUser_MissingArgumentsAndUnknownDomain_GiveTheirMessages()
        {
            I_ADUtilsWrapper wrapper = factory.CreateInstance();

            // A user name of one space counts as missing. StartsWith is used because the message
            // may carry more text after this sentence.
            Assert.StartsWith("LDAP napaka (splošna): Uporabniško ime mora biti podano.", wrapper.AuthenticateUser(Directory.Domain, " ", Directory.Password).ErrorMessage);
            Assert.StartsWith("LDAP napaka (splošna): Geslo mora biti podano.", wrapper.AuthenticateUser(Directory.Domain, "alice", null).ErrorMessage);
            // Port 1 on the loopback address is expected to be reported as an unknown domain
            // rather than as a DS error.
            Assert.Equal("LDAP napaka (splošna): Neveljavno/neznano ime domene.", wrapper.AuthenticateUser("127.0.0.1:1", "alice", Directory.Password).ErrorMessage);
        }

        [Fact]
        public void AuthenticateUserOld1_EmptyForValidCredentials_InvalidUserOtherwise()
        {
            I_ADUtilsWrapper wrapper = factory.CreateInstance();

            Assert.Equal("", wrapper.AuthenticateUserOld1(Directory.Domain, "alice", Directory.Password));
            Assert.Equal("Invalid user", wrapper.AuthenticateUserOld1(Directory.Domain, "alice", "napacno"));
        }

        [Fact]
        public void AuthenticateUserOld2_EmptyOnBind_TheErrorTextOtherwise()
        {
            I_ADUtilsWrapper wrapper = factory.CreateInstance();

            Assert.Equal("", wrapper.AuthenticateUserOld2(Directory.Domain, "EXAMPLE\\alice", Directory.Password, ADUtilsAuthType.Negotiate));
            var error = wrapper.AuthenticateUserOld2(Directory.Domain, "EXAMPLE\\alice", "napacno", ADUtilsAuthType.Negotiate);
            // 49 is the LDAP result code for invalid credentials, and "data 52e" is expected in
            // the directory's own diagnostic text within the message.
            Assert.StartsWith("Invalid Credentials (49: ", error);
            Assert.Contains("data 52e", error);
            // None binds as Basic (a simple bind that checks the password), Anonymous binds without one.
            Assert.StartsWith("Invalid Credentials (49: ", wrapper.AuthenticateUserOld2(Directory.Domain, "EXAMPLE\\nihce", "napacno", ADUtilsAuthType.None));
            Assert.Equal("", wrapper.AuthenticateUserOld2(Directory.Domain, "EXAMPLE\\bob", Directory.Password, ADUtilsAuthType.None));
            Assert.Equal("", wrapper.AuthenticateUserOld2(Directory.Domain, "EXAMPLE\\nihce", "napacno", ADUtilsAuthType.Anonymous));
        }

        [Fact]
        public void SslInstances_ReachTheDirectoryOverLdaps()
        {
            // SSL instances get DomainName, not the address, so the host name matches the one on
            // the DC's LDAPS certificate.
            Assert.True(factory.CreateInstance(true).AuthenticateUser(Directory.DomainName, "alice", Directory.Password).OperationStatus);
            Assert.Equal("LDAP napaka (DS): Neveljavno uporabniško ime ali geslo!", factory.CreateInstance(true).AuthenticateUser(Directory.DomainName, "alice", "napacno").ErrorMessage);
            Assert.True(factory.CreateBindInstance("svcbind", Directory.Password, true).IsSsoEnabledForDomainUser(Directory.DomainName, "alice"));
            Assert.Equal("", factory.CreateInstance(true).AuthenticateUserOld2(Directory.DomainName, "EXAMPLE\\alice", Directory.Password, ADUtilsAuthType.Negotiate));
        }

        [Fact]
        public void OneWrapperKeptByAHost_AnswersRightThroughHundredsOfCalls()
        {
            I_ADUtilsWrapper wrapper = BindWrapper();
            // 150 rounds of five calls on one wrapper. Each call binds through
            // LdapConnection.Bind, which takes and releases the shared session, so this repeats
            // that cycle hundreds of times on one object.
            for (int i = 0; i < 150; i++)
            {
                Assert.True(wrapper.AuthenticateUser(Directory.Domain, "alice", Directory.Password).OperationStatus);
                Assert.False(wrapper.AuthenticateUser(Directory.Domain, "bob", "napacno").OperationStatus);
                // Two groups, the ones listed by the next test.
                Assert.Equal(2, wrapper.GetGroupsForDomainUser(Directory.Domain, "alice").Length);
                Assert.True(wrapper.IsSsoEnabledForDomainUser(Directory.Domain, "alice"));
                Assert.False(wrapper.IsSsoEnabledForDomainUser(Directory.Domain, "bob"));
            }
        }

        [Fact]
        public void GetGroupsForDomainUser_ListsDirectAndNestedGroups()
        {
            // Default string ordering is culture-aware, so "infSSO" sorts before "SsoUporabniki"
            // (ordinal order would put the capital S first), which makes groups[0] infSSO.
            var groups = BindWrapper().GetGroupsForDomainUser(Directory.Domain, "alice").OrderBy(g => g.Name).ToArray();

            Assert.Equal(new[] { "infSSO", "SsoUporabniki" }, groups.Select(g => g.SamAccountName));
            var nested = groups[0];
            Assert.Equal("example.test", nested.DomainName);
            Assert.Equal("EXAMPLE", nested.DomainNetBiosName);
            Assert.Equal("infSSO", nested.CN);
            Assert.Equal("infSSO", nested.Name);
            Assert.Equal("CN=infSSO,CN=Users,DC=example,DC=test", nested.DistinguishedName);
            // An unknown user throws InvalidOperationException instead of giving an empty array.
            Assert.Throws<InvalidOperationException>(() => BindWrapper().GetGroupsForDomainUser(Directory.Domain, "nihce"));
        }

        [Fact]
        public void IsSsoEnabledForDomainUser_FollowsNestedMembership_AndRefusesAnUnknownGroup()
        {
            I_ADUtilsWrapper wrapper = BindWrapper();

            Assert.Equal("infSSO", wrapper.GetDefaultSsoLadpGroupName());
            Assert.True(wrapper.IsSsoEnabledForDomainUser(Directory.Domain, "alice"));
            Assert.False(wrapper.IsSsoEnabledForDomainUser(Directory.Domain, "bob"));
            // The group name is given with spaces around it and is still accepted; bob is not in
            // the default group but is in this one.
            Assert.True(wrapper.IsSsoEnabledForDomainUser(Directory.Domain, "bob", " Racunovodstvo "));
            // An empty group name with the CN matcher gives true for alice.
            Assert.True(wrapper.IsSsoEnabledForDomainUser(Directory.Domain, "alice", "", LdapGroupNameMatcher.CN));
            // An unknown group throws with its own message instead of answering false.
            var unknown = Assert.Throws<InvalidOperationException>(() => wrapper.IsSsoEnabledForDomainUser(Directory.Domain, "alice", "NiTakeSkupine"));
            Assert.Equal("Neveljavno/neznano ime uporabniške skupine.", unknown.Message);
        }

        [Fact]
        public void DebugLog_WritesTheLogFile()
        {
            var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ADUtilsWrapper.log");
            // File.Delete does nothing when the file is missing, and clearing it first means the
            // asserts below see only this call's output.
            File.Delete(log);

            // A wrong password on purpose, so the log holds both the RootDSE path and the error
            // line.
            factory.CreateInstance(new ADUtilsContext { DebugLog = true }).AuthenticateUser(Directory.Domain, "alice", "napacno");

            var text = File.ReadAllText(log);
            Assert.Contains("LDAP://127.0.0.1/RootDSE", text);
            // 0x31 is 49, the same invalid-credentials result code that AuthenticateUserOld2 shows
            // in decimal.
            Assert.Contains("LDAP napaka (DS): Neveljavno uporabniško ime ali geslo! / Invalid Credentials (0x8007052e / 0x31: ", text);

            // Without a context the wrapper logs too, and works with the defaults.
            File.Delete(log);
            // The cast makes null select the ADUtilsContext overload of CreateInstance.
            Assert.True(factory.CreateInstance((ADUtilsContext)null).AuthenticateUser(Directory.Domain, "alice", Directory.Password).OperationStatus);
            // The log names a missing context as "(null)".
            Assert.Contains("ADUtilsWrapper((null))", File.ReadAllText(log));
        }
    }
}
