/*
 * Exercises the file-accessor library through its public entry points. The access manager finds
 * accessor plug-ins and prepares them by name in any case. FilesDownloaded keeps the record of
 * what was fetched, path objects derive comparison keys, and XML documents are mapped to
 * attributes. OAuth tokens are read from a StandInServer, and a BIM360 model is downloaded from a
 * plain folder. Temp folders come from AccessorFixtures and stay on disk; only the server is
 * stopped at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Clarity.FileAccessor;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.Accessors
{
    public class FileAccessorTests
    {
        // F1
        [Fact]
        public void AccessManager_FindsAccessorPlugInsBesideItAndHandsThemOutOnceInitialized()
        {
            var mgr = new ProjectFileAccessManager(null);
            var byName = mgr.GetProjectAccessorsAsDictionary();
            Assert.Equal(new[] { "BIM360DOCS", "PROJECTWISE", "REVITSERVER" }, byName.Keys.OrderBy(k => k));
            // Before initProjectFileAccessorPlugin runs, a lookup throws ApplicationException even
            // for a discovered name. After it runs, an unknown name gives null instead.
            Assert.Throws<ApplicationException>(() => mgr.GetProjectAccessor("RevitServer"));

            // Names are matched without regard to case: the plug-in is initialized as revitserver,
            // fetched as RevitServer and keyed as REVITSERVER.
            mgr.initProjectFileAccessorPlugin("revitserver", new Dictionary<string, string> { { "Folder", AccessorFixtures.NewFolder() } });

            // Assert.Same shows that the dictionary and the lookup hand out one instance, so
            // initializing through the manager also prepares the dictionary entry.
            Assert.Same(byName["REVITSERVER"], mgr.GetProjectAccessor("RevitServer"));
            Assert.Null(mgr.GetProjectAccessor("Dropbox"));
            Assert.Contains("PROJECTWISE", mgr.GetProjectAccessorsAsString());
        }

        /// <summary>
        /// Both true paths carry server:datasource after pw:, in either slash style.
        /// pw:\\pwserver\Project has no colon and the last path has no pw: prefix, so both are
        /// false.
        /// </summary>
        [Theory]
        [InlineData(@"pw:\\pwserver:Docs\Project\Model.dgn", true)]
        [InlineData("pw://pwserver:Docs/Project", true)]
        [InlineData(@"pw:\\pwserver\Project", false)]
        [InlineData("/projects/Model.dgn", false)]
        public void AccessManager_TellsProjectWiseFolders(string folder, bool expected)
        {
            Assert.Equal(expected, new ProjectFileAccessManager(null).IsFolderProjectWise(folder));
        }

        // F2
        [Fact]
        public void FilesDownloaded_KeysByOriginalNameKeepsFirstSuccessAndCountsFailures()
        {
            var files = new FilesDownloaded();
            files.Add("RSN://host/Tower/Model.rvt", "/out/Model.rvt", true);
            files.Add("RSN://host/Other/Model.rvt", "/out/other/Model.rvt", true);
            files.Add("/in/Link.rvt", false);

            // Full-path lookup ignores case. Entries are keyed by the upper-cased file name, so
            // the second Model.rvt, from another folder, is not added and the first successful
            // path stays.
            Assert.True(files.ContainsFullFile("/OUT/model.rvt"));
            Assert.False(files.ContainsFullFile("/out/other/Model.rvt"));
            Assert.Equal(1, files.Failed);
            // NeedsVisiting looks up a file name and stays true until SetVisited marks that
            // entry's full path.
            Assert.True(files.NeedsVisiting("Model.rvt"));
            files.SetVisited("/out/Model.rvt", true);
            Assert.False(files.NeedsVisiting("Model.rvt"));

            // Adding Link.rvt again as a success clears its failure, so Failed drops to 0, and its
            // path appears after Model.rvt.
            files.Add("/in/Link.rvt", true);
            Assert.Equal(0, files.Failed);
            Assert.Equal(new[] { "/out/Model.rvt", "/in/Link.rvt" }, files.GetFullPaths());
        }

        // F3
        [Fact]
        public void RelativePath_GivesKeyAndUrn()
        {
            var path = new FileSyncRelativeFilePath(@"/Models\Tower A/Level 1.rvt");

            // The key drops the leading slash, turns every separator into a backslash and spaces
            // and the dot into underscores, then upper-cases: /Models\Tower A/Level 1.rvt becomes
            // MODELS\TOWER_A\LEVEL_1_RVT.
            Assert.Equal(@"MODELS\TOWER_A\LEVEL_1_RVT", path.Key);
            Assert.Equal("Models/Tower A/Level 1.rvt", path.AsUrn);
            Assert.Equal("/Models/Tower A/Level 1.rvt", path.UrnWithStartingBackSlash);
            // Equality and hashing go by the key. A lower-case, slash-separated copy is therefore
            // equal and is found in a HashSet.
            Assert.True(path.Equals(@"models\tower a\level 1.rvt"));
            Assert.Equal(new[] { "Models", "Tower A", "Level 1.rvt" }, path.Split);
            Assert.Contains(new FileSyncRelativeFilePath("models/tower a/level 1.rvt"), new HashSet<FileSyncRelativePathBase> { path });
            // A mapping for Models\Tower leaves both the key and the path unchanged, although it
            // is a string prefix of Models\Tower A. Only the exact folder remaps the path, to /out
            // plus the file name.
            Assert.Equal(path.Key, path.GetKey(new Dictionary<string, string> { { "Linked", @"Models\Tower" } }));
            Assert.Equal(path.Path, path.GetPath(new Dictionary<string, string> { { @"Models\Tower", "/out" } }));
            Assert.Equal("/out/Level 1.rvt", path.GetPath(new Dictionary<string, string> { { @"Models\Tower A", "/out" } }));
        }

        /// <summary>
        /// The GeneralBehavior options pick the source for one sheet (Views) and for several
        /// (ProjectInfo). The Tower A mapping targets PROJ_NO again, which the override test relies
        /// on.
        /// </summary>
        const string MappingXml = @"<AttributeMapping>
  <GeneralBehavior><SingleSheet Map=""True"" MapOption=""Views"" /><MultipleSheet Map=""True"" MapOption=""ProjectInfo"" /></GeneralBehavior>
  <ProjectMapping Name=""Default"">
    <Attribute Source=""View"" From=""Sheet Number"" To=""DOC_NUMBER"" />
    <Attribute Source=""ProjectInfo"" From=""Project Number"" To=""PROJ_NO"" />
    <Attribute Source=""BIM360"" From=""approvalStatusLabel"" To=""APPROVAL"" />
    <Attribute Source=""ProjectWiseTransaction"" From=""User"" To=""PW_USER"" />
  </ProjectMapping>
  <ProjectMapping Name=""Tower A""><Attribute Source=""ProjectInfo"" From=""Client"" To=""PROJ_NO"" /></ProjectMapping>
</AttributeMapping>";

        const string DocumentXml = @"<Document>
  <ProjectInfo><Parameter Name=""Project Number"" Value=""P-100"" /><Parameter Name=""Client"" Value=""ACME"" /></ProjectInfo>
  <Views><View><Parameter Name=""Sheet Number"" Value=""A101"" /><Parameter Name=""Sheet Name"" Value=""Plan"" /></View></Views>
</Document>";

        // F4
        [Fact]
        public void AttributeMapper_MapsSingleSheetViewAndProjectInfoToAttributes()
        {
            // With no project name, Parse uses only the Default mapping.
            var config = AttributeMappingConfig.Parse(MappingXml);

            var data = AttributeXMLMapper.GetEnvironmentDataFromXMLString(DocumentXml, config);

            Assert.Equal("A101", data["DOC_NUMBER"]);
            // Parameters of the single view also come through under their own names, beside the
            // mapped DOC_NUMBER. ProjectInfo parameters appear only through a mapping, so Client
            // is absent.
            Assert.Equal("Plan", data["Sheet Name"]);
            Assert.Equal("P-100", data["PROJ_NO"]);
            Assert.False(data.ContainsKey("Client"));
            // The ProjectWiseTransaction source reads the User attribute of a Transaction_Info
            // element.
            Assert.Equal("jdoe", AttributeXMLMapper.GetEnvironmentDataFromXMLString(@"<Root><Transaction_Info User=""jdoe"" /></Root>", config)["PW_USER"]);
        }

        [Fact]
        public void AttributeMappingConfig_ProjectMappingOverridesDefaultOfSameTarget()
        {
            // The project name is matched ignoring case. Its mapping for PROJ_NO replaces the
            // Default one, while the GeneralBehavior options still come from the document.
            var config = AttributeMappingConfig.Parse(MappingXml, "tower a");

            Assert.Equal("Client", config.AttributeMap.Single(m => m.To == "PROJ_NO").From);
            Assert.Equal(MapBehaviour.MapOptionEnum.ProjectInfo, config.MultiSheetOption.MapOption);
        }

        /// <summary>
        /// A bare [Metadata:name] is found by parameter name anywhere in the document, and a dotted
        /// name follows the element path from Document. Tokens that resolve to nothing are left as
        /// written.
        /// </summary>
        [Theory]
        [InlineData("[Metadata:Project Number]_[Metadata:Sheet Name]", "P-100_Plan")]
        [InlineData("[Metadata:Document.Views.View.Sheet Number].pdf", "A101.pdf")]
        [InlineData("[Metadata:Missing]-[Metadata:Document.Nope.X]", "[Metadata:Missing]-[Metadata:Document.Nope.X]")]
        public void AttributeMapper_ReplacesMetadataTokens(string template, string expected)
        {
            string file = AccessorFixtures.WriteFile(AccessorFixtures.NewFolder(), "meta.xml", DocumentXml);

            Assert.Equal(expected, new AttributeXMLMapper().ParseFromMetadata(template, file));
        }

        // F5
        [Fact]
        public void OAuthTokenAccess_GetsAndRefreshesTheProjectTokenFromTheServer()
        {
            var server = new CentralServer.StandInServer();
            server.Start(CentralServer.StandInServer.FreePort(), null, AccessorFixtures.NewFolder());
            try
            {
                // Token rows are added under State.Sync because the server is already running on
                // its port.
                lock (server.State.Sync)
                {
                    // Project 77 holds a token valid for two more minutes. Project 79 holds an
                    // empty, already expired token with only a refresh token.
                    server.State.List("OAuthTokens").Add(new JObject { { "Type", "BIM360" }, { "ProjectId", "77" }, { "AccessToken", "a1" },
                        { "RefreshToken", "r1" }, { "ExpireDate", DateTime.UtcNow.AddMinutes(2) }, { "AuthenticatedBy", "admin" } });
                    server.State.List("OAuthTokens").Add(new JObject { { "Type", "BIM360" }, { "ProjectId", "79" }, { "AccessToken", "" },
                        { "RefreshToken", "r2" }, { "ExpireDate", DateTime.UtcNow.AddMinutes(-2) } });
                }

                var access = OAuthFATokenAccess.Get(server.Host, (m, ui) => { }, "77", "BIM360");
                var token = access.GetAuthToken().Token;
                // Refreshing the valid token yields a different access token with a later expiry.
                var refreshed = access.RefreshAuthToken(token);

                Assert.Equal("a1", token.AccessToken);
                Assert.True(refreshed.Success);
                Assert.NotEqual("a1", refreshed.Token.AccessToken);
                Assert.True(refreshed.Token.ExpireDate > token.ExpireDate);
                // Project 78 has no stored token, so Get throws ApplicationException.
                Assert.Throws<ApplicationException>(() => OAuthFATokenAccess.Get(server.Host, (m, ui) => { }, "78", "BIM360"));
                // For project 79, RefreshAuthToken succeeds even when passed null.
                Assert.True(new OAuthFATokenAccess(server.Host, (m, ui) => { }, "79", "BIM360").RefreshAuthToken(null).Success);
            }
            finally
            {
                // Stopping in finally shuts the server down even when an assertion fails.
                server.Stop();
            }
        }

        // F6
        [Fact]
        public void AccessorData_Bim360ProjectDataReachesTheTypedAccessor()
        {
            // The file is named abc, the text after the last colon of the lineage URN given below.
            // That is the name the download resolves from the model id.
            string root = AccessorFixtures.NewFolder(), target = Path.Combine(AccessorFixtures.NewFolder(), "a.rvt");
            AccessorFixtures.WriteFile(root, "abc", "model");
            var mgr = new ProjectFileAccessManager(null);
            mgr.initProjectFileAccessorPlugin("BIM360DOCS", new Dictionary<string, string> { { "Folder", root } });
            IProjectFileAccessor fa = mgr.GetProjectAccessor("BIM360DOCS");

            // The factory returns a base type. The cast gives access to ModelId, which is the
            // lineage URN.
            var data = (BIM360FileAccessorProjectData)BIM360FileAccessorProjectData.getDataForBIM360ConnectionModelId(
                "Tower", "1234", "EMEA", "Hub", "hub-1", "77", "localhost", "urn:adsk.wipemea:dm.lineage:abc");
            // getFileAccessor<IProjectFileAccessor> returns the accessor typed as asked, and the
            // accessor accepts the BIM360 project data.
            Assert.True(FileAccessorTypeCast.getFileAccessor<IProjectFileAccessor>(fa).InitializeProjectData(data));
            var files = fa.Download(new DownloadData(data.ModelId, target, false, true, null));

            Assert.True(files.ContainsFullFile(target));
            Assert.Equal("model", File.ReadAllText(target));
            // Asking for an interface the accessor does not implement gives null rather than an
            // exception.
            Assert.Null(FileAccessorTypeCast.getFileAccessor<IBIM360FileAccessor>(fa));
        }

        [Fact]
        public void ModelData_FullPathKeepsTheGivenPath()
        {
            // FullPath is the last argument as given. It is not folder plus file name, which would
            // be /srv/Tower/a.rvt.
            var data = new FileAccessorModelData("77", "m1", "a.rvt", "/srv/Tower", "g1", "p1", "/srv/Tower/Linked/a.rvt");

            Assert.Equal("/srv/Tower/Linked/a.rvt", data.FullPath);
        }
    }
}
