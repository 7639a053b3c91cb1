/*
 * Drives the client factories in ServiceFactory against a StandInServer, then checks what the
 * server recorded in its State. The constructor seeds the server with one user, one client app,
 * project 7 and task 5, and Dispose stops it. Token providers returned by the factories are
 * checked by looking up their GetToken result in State.RestTokens, which shows whose token was
 * issued. The space, journal and basic clients are all built from the same host string, and their
 * Refit responses are checked through Content and IsSuccessStatusCode.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using CentralServer;
using ClarityAPI;
using ClarityAPI.Services;
using ClarityAPI.Space;
using Newtonsoft.Json.Linq;
using Refit;
using Xunit;

namespace Backend.Tests.Api
{
    // one class: 006 keeps its FIPS switch in a static, so these tests must not run side by side
    public class ApiTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own server and
        /// sees only its own seeded state.
        /// </summary>
        private readonly StandInServer _server = new StandInServer();
        private readonly string _host;

        public ApiTests()
        {
            // Seeds a user and a client app with their secrets. The sign-in tests use these pairs
            // and expect any mismatch to fail.
            _server.State.Users["bob"] = "Secret1";
            _server.State.Clients["app1"] = "appsecret";
            _server.State.Projects.Add(JObject.Parse("{ 'Id': 7, 'Name': 'Tower' }"));
            // Task 5 stores its targets as full paths, and Projects_Manifest_AndTaskTargets
            // expects only the file names A.rvt and B.rvt back.
            _server.State.AddTask(JObject.Parse("{ 'Id': 5, 'TypeName': 'ZipTask', 'Targets': [ '/models/A.rvt', '/models/B.rvt' ] }"));
            // The Guid gives each instance its own storage folder under the temp path, so journal
            // files from different tests never share a folder.
            _server.Start(StandInServer.FreePort(), null, Path.Combine(Path.GetTempPath(), "api-" + Guid.NewGuid().ToString("N")));
            _host = _server.Host;
        }

        public void Dispose()
        {
            _server.Stop();
        }

        [Fact]
        public async Task Tokens_TwoLeggedAndFromSecurityToken_AndRefresh()
        {
            // Three sign-in routes are used: client credentials, a security token the server
            // issued through IssueToken, and, in the next test, user and password.
            var twoLegged = await ServiceFactory.Auth2Legged(_host, false, "app1", "appsecret");
            var fromSignIn = await ServiceFactory.AuthFromSecurityToken(_host, false, _server.State.IssueToken("bob"), "bob");
            // The two routes fail through different transports: a wrong client secret surfaces as
            // Refit's ApiException, and an unissued security token as a System.ServiceModel
            // FaultException.
            await Assert.ThrowsAsync<ApiException>(() => ServiceFactory.Auth2Legged(_host, false, "app1", "wrong"));
            await Assert.ThrowsAsync<FaultException>(() => ServiceFactory.AuthFromSecurityToken(_host, false, "not-issued", "bob"));

            // A two-legged token records the client id, not a user, as its UserName.
            Assert.Equal("app1", _server.State.RestTokens[await twoLegged.GetToken()].UserName);
            var issued = _server.State.RestTokens[await fromSignIn.GetToken()];
            Assert.Equal("bob", issued.UserName);

            // Refresh is called on a raw Refit client at the /CentralServerWebservices base path,
            // so it does not go through the factory.
            var auth = RestService.For<IClarityAuthAPI>("http://" + _host + "/CentralServerWebservices");
            var refreshed = await auth.Refresh(issued.RefreshToken);
            Assert.Equal("bob", _server.State.RestTokens[refreshed.access_token].UserName);
            // After the refresh the old access token is no longer in RestTokens, which shows a
            // refresh replaces the token rather than adding one.
            Assert.False(_server.State.RestTokens.ContainsKey(issued.AccessToken));
        }

        /// <summary>
        /// Cases: a FIPS setting of 0 or 1 with the right password both succeed, while a password
        /// differing only in case is refused.
        /// </summary>
        [Theory]
        [InlineData("0", "Secret1", true)]
        [InlineData("1", "Secret1", true)]
        [InlineData("0", "secret1", false)]
        public async Task AuthFromUserPass_EncryptsAsTheManifestSays_AndRefusesAWrongPassword(string fips, string password, bool accepted)
        {
            // Set before sign-in. GetManifest returns these Settings, so this chooses the mode the
            // client is expected to encrypt the password with.
            _server.State.Settings["FIPS"] = fips;

            if (!accepted)
            {
                var ex = await Assert.ThrowsAsync<ApiException>(() => ServiceFactory.AuthFromUserPass(_host, false, "app1", "bob", password));
                // A refused password comes back as HTTP 401, not as a fault.
                Assert.Equal(HttpStatusCode.Unauthorized, ex.StatusCode);
                return;
            }
            var provider = await ServiceFactory.AuthFromUserPass(_host, false, "app1", "bob", password);
            Assert.Equal("bob", _server.State.RestTokens[await provider.GetToken()].UserName);
        }

        [Theory]
        [InlineData("Encrypt")]
        [InlineData("Decrypt")]
        public void EncryptionHelper_KeyOfInvalidLength_Throws(string method)
        {
            // Looked up by full name in ServiceFactory's assembly. If the name does not match,
            // GetType returns null and the test fails with a NullReferenceException rather than an
            // assertion.
            var helper = typeof(ServiceFactory).Assembly.GetType("CentralServerWebServices.Helpers.EncryptionHelper");
            helper.GetMethod("SetForceFIPS").Invoke(null, new object[] { false });

            // Invoke wraps whatever the method throws in a TargetInvocationException, so the
            // CryptographicException is checked on InnerException. The arguments are a Base64
            // string, a five-character key and false.
            var ex = Assert.Throws<TargetInvocationException>(() => helper.GetMethod(method).Invoke(null, new object[] { "U2VjcmV0MQ==", "short", false }));
            Assert.IsAssignableFrom<CryptographicException>(ex.InnerException);
        }

        [Fact]
        public async Task Projects_Manifest_AndTaskTargets()
        {
            var provider = await ServiceFactory.Auth2Legged(_host, false, "app1", "appsecret");
            // Only the project list needs a token. The manifest and task targets come from the
            // basic client, which has no provider.
            var projects = await ServiceFactory.CreateClarity(_host, false, provider).GetProjects();
            var basic = ServiceFactory.CreateBasicClarity(_host, false);
            var manifest = await basic.GetManifest();
            var targets = await basic.GetTaskTargets(5);

            // Ids are numbers in the seed but come back as strings.
            Assert.Equal("7", projects.Single().Id);
            Assert.Equal("Tower", projects.Single().Name);
            // Nothing in this test sets FIPS, so the 0 read here is the server's own setting.
            Assert.Equal("0", manifest.Settings["FIPS"]);
            Assert.Equal(new[] { "A.rvt", "B.rvt" }, targets.Select(t => t.Name));
            // Each target carries the id of the task it was requested for.
            Assert.All(targets, t => Assert.Equal(5, t.TaskId));
        }

        [Fact]
        public async Task SpaceApi_AddUpdateListDelete()
        {
            var space = ServiceFactory.CreateClaritySpaceAPI(_host, false, await ServiceFactory.Auth2Legged(_host, false, "app1", "appsecret"));

            // AddLevel returns the stored level with ProjectId filled in from the route, which the
            // assertion on level.ProjectId below relies on.
            var level = (await space.AddLevel("7", new Level { Name = "L1", Ordinal = 1 })).Content;
            level.Name = "Level 1";
            Assert.True((await space.UpdateLevel("7", level)).IsSuccessStatusCode);
            // The update replaced the level rather than adding one, so the list holds a single
            // entry with the new name.
            Assert.Equal("Level 1", (await space.GetLevels("7")).Content.Single().Name);
            Assert.Equal("7", level.ProjectId);

            var cad1 = (await space.AddCADModel("7", new CADModel { Name = "A" })).Content;
            await space.AddCADModel("7", new CADModel { Name = "B" });
            // Deleting A by the Id returned from its add leaves only B.
            Assert.True((await space.DeleteCADModel("7", cad1.Id)).IsSuccessStatusCode);
            Assert.Equal("B", (await space.GetAllCADModels("7")).Content.Single().Name);

            // The room's Level is set to the ExternalId of the level added above.
            var room = (await space.AddActual("7", new ActualRoom { UniqueId = "u1", Area = 12.5, Level = level.ExternalId })).Content;
            room.Area = 20;
            Assert.Equal(20, (await space.UpdateActual("7", room)).Content.Area);
            Assert.True((await space.DeleteActual("7", room.ExternalId)).IsSuccessStatusCode);
            Assert.Empty((await space.GetAllActuals("7")).Content);

            var ffe = (await space.AddActualFFE("7", new FFEActual { FFECode = "CH-1", Quantity = 2 })).Content;
            ffe.Quantity = 3;
            Assert.Equal(3, (await space.UpdateActualFFE("7", ffe)).Content.Quantity);
            Assert.True((await space.DeleteActualFFE("7", ffe.ExternalId)).IsSuccessStatusCode);
            Assert.Empty((await space.GetAllActualsFFE("7")).Content);
            // Project 8 has no levels, which shows lists are kept separately for each project.
            Assert.Empty((await space.GetLevels("8")).Content);
        }

        [Fact]
        public async Task SpaceApi_AddedAndSeededRecordsAreListed()
        {
            var space = ServiceFactory.CreateClaritySpaceAPI(_host, false, await ServiceFactory.Auth2Legged(_host, false, "app1", "appsecret"));
            // Seeds keyed as project/collection, or as a bare path for catalogs, are listed
            // without any add call.
            _server.State.Space["7/scenarios"] = new[] { "{ 'ExternalId': 's1', 'IsActive': true }", "{ 'ExternalId': 's2', 'IsActive': false }" }.Select(JObject.Parse).ToList();
            _server.State.Space["7/settings"] = new[] { JObject.Parse("{ 'Units': 'Metric', 'FFECatalogId': 'c1' }") }.ToList();
            _server.State.Space["ffecatalogs"] = new[] { JObject.Parse("{ 'ExternalId': 'c1', 'Name': 'Office' }") }.ToList();
            _server.State.Space["ffecatalogs/c1/ffeitems"] = new[] { JObject.Parse("{ 'ExternalId': 'i1', 'FFECode': 'CH-1' }") }.ToList();
            // The room type seeded under project 8 has ProjectId P-8, and GetAllRoomTypes returns
            // that value as stored, not taken from the route.
            _server.State.Space["8/roomTypes"] = new[] { JObject.Parse("{ 'RoomTypeId': 'r1', 'ProjectId': 'P-8', 'Code': 'WC' }") }.ToList();

            var parent = (await space.AddDepartment("7", new DepartmentRequest { Name = "Care", DepartmentNumber = "1" })).Content;
            // The child department is linked to the first one through the parent's ExternalId.
            await space.AddDepartment("7", new DepartmentRequest { Name = "Ward", DepartmentNumber = "2", ParentExeternalId = parent.ExternalId });
            await space.AddRoomRequirement("7", new ProgramRequirement { ScenarioId = "s1", NoRooms = 2 });
            await space.AddRoomRequirement("7", new ProgramRequirement { ScenarioId = "s2", NoRooms = 4 });
            var type = (await space.AddRoomType("7", new RoomType { Name = "Office", Code = "OF" })).Content;
            await space.AddFunctionalArea("7", new FunctionalArea { Name = "Clinical" });

            Assert.Equal(2, (await space.GetAllDepartments("7")).Content.Count);
            Assert.Equal(2, (await space.GetRoomRequirements("7")).Content.Count);
            // AddRoomType assigns the new type an id, which is used below to ask for its FFE
            // items.
            Assert.False(string.IsNullOrEmpty(type.RoomTypeId));
            Assert.Equal("OF", (await space.GetAllRoomTypes("7")).Content.Single().Code);
            Assert.Equal("P-8", (await space.GetAllRoomTypes("8")).Content.Single().ProjectId);
            Assert.Equal("7", (await space.GetAllFunctionalAreas("7")).Content.Single().ProjectId);
            Assert.Equal("Metric", (await space.GetProjectSettings("7")).Content.Units);
            Assert.Equal("Office", (await space.GetFFECatalog("c1")).Content.Single().Name);
            Assert.Equal("CH-1", (await space.GetCatalogFFEItems("c1")).Content.Single().FFECode);
            // Both seeded scenarios are listed, including the inactive one.
            Assert.Equal(2, (await space.GetAllScenarios("7")).Content.Count);
            // Collections that were never seeded or added come back as empty lists, not as errors.
            Assert.Empty((await space.GetAllAdjacencyRules("7")).Content);
            Assert.Empty((await space.GetCustomParameters("7")).Content);
            Assert.Empty((await space.GetRoomFFEItems("7", type.RoomTypeId)).Content);
        }

        [Fact]
        public async Task Journal_WholeAndResumableInChunks()
        {
            var journals = ServiceFactory.CreateClarityJournalAPI(_host, false);
            // 29 bytes of UTF-8. With 10-byte chunks the loop sends 0-9, 10-19 and a last chunk of
            // 9 bytes, 20-28.
            byte[] data = Encoding.UTF8.GetBytes("Jrn.Command \"Ribbon\" , \"Open\"");

            Assert.True((await journals.UploadJournal("whole.txt", new ByteArrayContent(data))).IsSuccessStatusCode);
            // The session id returned here ties the chunk uploads together.
            string session = (await journals.StartResumableUploadSession()).Content.SessionId;
            for (int from = 0; from < data.Length; from += 10)
            {
                int length = Math.Min(10, data.Length - from);
                var chunk = new ByteArrayContent(data, from, length);
                // The end of the range is inclusive, so the last chunk reads "bytes 20-28/29".
                string range = "bytes " + from + "-" + (from + length - 1) + "/" + data.Length;
                Assert.True((await journals.UploadFileInChunks("chunked.txt", session, range, chunk)).IsSuccessStatusCode);
            }

            // The server lists each journal with its file name and the path where it stored the
            // bytes. Both uploads must match the original bytes exactly.
            var stored = _server.State.List("Journals").ToDictionary(j => (string)j["FileName"], j => File.ReadAllBytes((string)j["Path"]));
            Assert.Equal(data, stored["whole.txt"]);
            Assert.Equal(data, stored["chunked.txt"]);
        }
    }
}
