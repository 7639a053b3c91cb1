/*
 * Exercises the on-premise managers that the factory hands out, against the StandInServer that
 * OnPremTestBase starts. The areas covered are sign-in and FIPS set-up, server and project
 * settings, metadata mappings, plug-in settings, security manifests, OAuth tokens, the key-value
 * store, Revit warnings and change requests. Each test seeds Server.State directly and then calls
 * the managers. It checks either their return values or the records the server then holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Clarity.DistributedTasks;
using Clarity.DistributedTasks.Proxies;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.OnPrem
{
    /// <summary>
    /// Shares the "TaskConfiguration" collection with TaskManagerTests because both point the
    /// static TaskConfiguration.ConfigFile at their own folder. xUnit runs tests in one collection
    /// one after another, so they do not overwrite each other's setting.
    /// </summary>
    [Collection("TaskConfiguration")]
    public class ManagerTests : OnPremTestBase
    {
        [Theory]
        [InlineData("0", false)]
        [InlineData("1", true)]
        public void P2_SignIn_FollowsTheFipsModeOfTheManifest(string fipsSetting, bool fips)
        {
            // The manifest setting is seeded before the security manager is built, so
            // SetupFIPSFromServerManifest reads "0" or "1" and returns false or true to match.
            Server.State.Settings["FIPS"] = fipsSetting;
            var sm = DistributedTasksFactory.GetSecurityManager(Hc.HostName, false, TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer);

            Assert.Equal(fips, sm.SetupFIPSFromServerManifest(Hc.HostName, Hc.Password, false));
            // The returned token must be one the server recorded for admin. The read takes
            // State.Sync, the same lock the test base uses around server state.
            var token = sm.SignIn(Hc, fips);
            lock (Server.State.Sync)
                Assert.Equal("admin", Server.State.Tokens[token]);

            // the task manager sets FIPS up the same way before it signs in for the admin calls
            Assert.Empty(Manager().GetProjects());

            // The same host and user with a wrong password must raise UnauthorizedAccessException
            // rather than return a token.
            var wrong = new HostConfig { HostName = Hc.HostName, UserName = "admin", Password = "nope" };
            Assert.Throws<UnauthorizedAccessException>(() => sm.SignIn(wrong, fips));
        }

        [Fact]
        public void D7_ServerSettingsAndProjectParameters()
        {
            // Seeds two server settings under "Paths" and a project whose own Settings override
            // Paths/Output and add Code. Task 9 links to that project through its
            // Clarity.ProjectExternalId parameter.
            Server.State.Settings["Paths/Output"] = "//srv/out";
            Server.State.Settings["Paths/Zip"] = "yes";
            Server.State.Projects.Add(JObject.Parse("{ 'Id': 1, 'Name': 'Tower', 'ExternalId': 'P-1', 'Settings': { 'Paths/Output': '//srv/tower', 'Code': 'TWR' } }"));
            AddTask("{ 'Id': 9, 'TypeName': 'ZipTask', 'Scope': 'Project', 'Project': 'Tower', 'TaskParameters': { 'Clarity.ProjectExternalId': 'P-1' } }");
            var tm = Manager();
            var settings = tm.GetSettingsMgr();

            // GetServerSettings("Paths") returns names without the "Paths/" prefix. Ordering makes
            // the comparison independent of the order the server lists them in.
            Assert.Equal(new[] { "Output", "Zip" }, settings.GetServerSettings("Paths").Select(s => s.Name).OrderBy(n => n));
            Assert.Equal("//srv/out", settings.LookupServerSetting("Paths/Output"));
            // The stored value "yes" reads as true, while the missing "Paths/None" falls back to
            // the given default of false.
            Assert.True(settings.LookupServerSettingBool("Paths/Zip", false));
            Assert.False(settings.LookupServerSettingBool("Paths/None", false));
            // For the same key, the project's "//srv/tower" wins over the server's "//srv/out".
            Assert.Equal(new[] { "//srv/tower" }, settings.LookupProjectSettings("P-1", "Paths", new[] { "Output" }));
            Assert.Equal("TWR", settings.LookupClarityProjectSettings("P-1")["Code"]);

            // An empty version filter with no upgrade still returns the one seeded task, which
            // Single asserts.
            var task = tm.RetrieveSuitableTasks("", false).Single();
            // Injection copies the project's settings into the task as parameters whose names
            // carry CLARITY_PROJECT_PREFIX, so "Code" is read back under the prefixed name.
            ClarityProjectSettings.InjectClarityProjectParameters(task, settings);
            Assert.Equal("TWR", task.GetTaskParam(ClarityProjectSettings.CLARITY_PROJECT_PREFIX + "Code"));

            Server.State.List("MetadataMappings").Add(JObject.Parse("{ 'Destination': 'BIM360DOCS', 'Mapping': '<Mapping/>' }"));
            Assert.Equal("<Mapping/>", tm.GetMetadataMappingMgr().GetMetadataMapping("BIM360DOCS"));
            // A destination with no stored mapping yields null rather than an exception.
            Assert.Null(tm.GetMetadataMappingMgr().GetMetadataMapping("PROJECTWISE"));

            // plug-in settings of a project type, none for a type the server answers with no settings
            Server.State.Projects.Add(JObject.Parse("{ 'Id': 2, 'ExternalId': 'P-2', 'PluginSettings': { 'Revit': { 'Folder': '//srv/p2' }, 'AutoCAD': null } }"));
            // Built directly from the host name rather than through DistributedTasksFactory.
            var plugins = new ProjectPluginSettingsManager(Hc.HostName);
            Assert.Equal("//srv/p2", plugins.GetProjectSettings("Revit", "P-2")["Folder"]);
            // AutoCAD is present but null in PluginSettings, and that comes back as null settings.
            Assert.Null(plugins.GetProjectSettings("AutoCAD", "P-2"));
        }

        [Fact]
        public void D8_SecurityManifest_ComesWithItsPasswordDecrypted()
        {
            Server.State.List("SecurityManifests").Add(JObject.Parse("{ 'Id': 3, 'Name': 'ctx', 'Source': 'OnPremZip', 'ProjectId': 'P-8', 'RequiresSecurityContext': true, 'Username': 'runner', 'Password': 'pa55', 'TrustedPaths': [ '//srv/share' ] }"));
            var sm = DistributedTasksFactory.GetSecurityManager(Hc.HostName, false, TaskManagerConsts.TaskServerProcessingTypes.ClarityRevitTaskServer);
            sm.SignIn(Hc, sm.SetupFIPSFromServerManifest(Hc.HostName, Hc.Password, false));

            var manifest = sm.GetSecurityManifest("OnPremZip", "P-8");
            Assert.Equal("ctx", manifest.Name);
            Assert.Equal("pa55", manifest.Password);
            Assert.Equal("//srv/share", manifest.TrustedPaths.Single());
            Assert.Throws<ApplicationException>(() => sm.GetSecurityManifest("OnPremZip", ""));
        }

        [Fact]
        public void D9_D10_OAuthTokensAndKeyValueStore()
        {
            Server.State.List("OAuthTokens").Add(JObject.Parse("{ 'Type': 'Forge', 'AccessToken': 'a1', 'RefreshToken': 'r1' }"));
            Server.State.List("OAuthTokens").Add(JObject.Parse("{ 'Type': 'BIM360', 'ProjectId': 'P-1', 'AccessToken': 'b1', 'RefreshToken': 'r2' }"));
            var oauth = DistributedTasksFactory.GetOAuthManager(Hc.HostName, TaskManagerConsts.TaskServerProcessingTypes.Forge);
            var token = oauth.GetOAuthToken("Forge");
            Assert.Equal("r1", token.RefreshToken);
            Assert.True(oauth.RefreshOAuthToken("Forge"));
            Assert.NotEqual(token.AccessToken, oauth.GetOAuthToken("Forge").AccessToken);
            var projectToken = oauth.GetOAuthTokenForProject("P-1", "BIM360");
            Assert.True(oauth.RefreshOAuthTokenForProject("P-1", "BIM360"));
            Assert.NotEqual(projectToken.AccessToken, oauth.GetOAuthTokenForProject("P-1", "BIM360").AccessToken);

            var kv = KeyValueStoreManager.GetKeyValueStoreManager(Hc.HostName);
            Assert.Null(kv.GetKeyValueStore("last-run"));
            kv.SetKeyValueStore("last-run", "{\"at\":\"today\"}");
            Assert.Equal("{\"at\":\"today\"}", kv.GetKeyValueStore("last-run"));
        }

        [Fact]
        public void D11_D12_RevitWarningsAndChangeRequests()
        {
            Server.State.List("RevitWarnings").Add(JObject.Parse("{ 'Id': 1, 'Guid': 'g-1', 'Name': 'Overlap', 'Description': 'Walls overlap', 'Encountered': 2 }"));
            var warnings = RevitWarningsManager.GetRevitWarningsManager(Hc.HostName);
            var all = warnings.GetAllRevitWarnings();
            Assert.Equal("Overlap", all.Single().Name);
            Assert.True(warnings.SetWarningEncountered(all.Single(), 3));
            Assert.Equal(5, warnings.GetAllRevitWarnings().Single().Encountered);

            Server.State.List("ChangeRequests").Add(JObject.Parse("{ 'Id': 'cr1', 'ProjectName': 'P-1', 'ChangeType': 'Parameter', 'UniqueId': 'e1:123', 'ParameterName': 'Mark', 'FromValue': 'A', 'ToValue': 'B', 'Status': 'Open' }"));
            Server.State.List("ChangeRequests").Add(JObject.Parse("{ 'Id': 'cr2', 'ProjectName': 'P-2', 'ChangeType': 'General', 'Status': 'Open' }"));
            var changes = ChangeRequestManager.GetChangeRequestManager(Hc.HostName, "P-1");
            var cr = changes.GetChangeRequests("P-1").Single();
            Assert.Equal(new[] { "cr1", "Mark", "A", "B" }, new[] { cr.Id, cr.ParameterName, cr.FromValue, cr.ToValue });
            Assert.Equal(123, cr.Element);
            Assert.True(changes.UpdateRequests(new List<string> { "cr1" }, "Closed", "done"));
            Assert.Empty(changes.GetChangeRequests("P-1"));
        }

        [Fact]
        public void RefusedSignIn_StopsTheManagersThatNeedIt()
        {
            Server.State.Users["admin"] = "changed";
            Assert.Throws<UnauthorizedAccessException>(() => RevitWarningsManager.GetRevitWarningsManager(Hc.HostName));
            Assert.Throws<UnauthorizedAccessException>(() => ChangeRequestManager.GetChangeRequestManager(Hc.HostName, "P-1"));
            Assert.False(Manager().SendEmail("P-1", "a@b.c", "s", "c", false));
        }
    }
}
