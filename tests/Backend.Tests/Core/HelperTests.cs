/*
 * Checks small helpers with fixed inputs: build comparison and path trimming on RevitFile, engine
 * choice on Plugin, build lookup without registry entries, the JSON defaults of two payload types,
 * and the host cache of CachedPing. None of these tests starts a server. Only the CachedPing test
 * changes a static, and it restores it in a finally block.
 */
using System.Collections.Generic;
using Clarity.DistributedTasks;
using Cohort.Tasks;
using Xunit;

namespace Backend.Tests.Core
{
    public class HelperTests
    {
        /// <summary>
        /// Builds compare by year first, then by build date, and a bare year stands for that
        /// version: 2020 against "2019" is Later, while two 2020 builds compare by their dates.
        /// </summary>
        [Theory]
        [InlineData("Autodesk Revit 2019 (Build: 20180806_1515(x64))", "Autodesk Revit 2020 (Build: 20190327_2315(x64))", RevitFile.BuildComparisonEnum.Older)]
        [InlineData("Autodesk Revit 2020 (Build: 20190327_2315(x64))", "2019", RevitFile.BuildComparisonEnum.Later)]
        [InlineData("Autodesk Revit 2020 (Build: 20190101_1515(x64))", "Autodesk Revit 2020 (Build: 20190327_2315(x64))", RevitFile.BuildComparisonEnum.Older)]
        [InlineData("Autodesk Revit 2020 (Build: 20190327_2315(x64))", "Autodesk Revit 2020 (Build: 20190327_2315(x64))", RevitFile.BuildComparisonEnum.Equal)]
        // builds listed as equivalent compare equal though their dates differ
        [InlineData("Autodesk Revit 2015 (Build: 20140903_1530(x64))", "Autodesk Revit 2015 (Build: 20140905_0730(x64))", RevitFile.BuildComparisonEnum.Equal)]
        [InlineData("2021", "2021", RevitFile.BuildComparisonEnum.Equal)]
        public void CompareBuilds(string build1, string build2, RevitFile.BuildComparisonEnum expected)
        {
            Assert.Equal(expected, RevitFile.CompareBuilds(build1, build2));
        }

        [Fact]
        public void RevitFile_RelativePathLosesLeadingSeparators()
        {
            // Both a leading backslash and a leading slash are stripped.
            Assert.Equal("Project/Model.rvt", new RevitFile { RelativePath = "\\/Project/Model.rvt" }.RelativePath);
        }

        /// <summary>
        /// The Revit platform maps straight to Revit. Windows picks the engine by extension, so
        /// RVT,DWG gives Revit and DWG,DXF gives Autocad. Hybrid, a null platform or an unknown
        /// extension give an empty string.
        /// </summary>
        [Theory]
        [InlineData("Revit", "DWG", "Revit")]
        [InlineData("Windows", "RVT,DWG", "Revit")]
        [InlineData("Windows", "DWG,DXF", "Autocad")]
        [InlineData("Windows", "PDF", "")]
        [InlineData("Hybrid", "DWG", "")]
        [InlineData(null, "RVT", "")]
        public void Plugin_GetEngine(string platforms, string extensions, string engine)
        {
            Assert.Equal(engine, new Plugin { Platforms = platforms, Extensions = extensions }.GetEngine());
        }

        [Fact]
        public void LookupRevitBuilds_WithoutRegistryEntries_NamesEachVersion()
        {
            // Even without registry entries, each version gets a default name ending in its year
            // and .0.
            var builds = TaskManager.LookupRevitBuildsFromRegistry(new List<string> { "2021", "2022" });
            Assert.Equal("Autodesk Revit 2022.0", builds["2022"]);
            Assert.Equal(2, builds.Count);
        }

        [Fact]
        public void Metrics_AndCloudParams_SerializeWithTheirDefaults()
        {
            // -1 marks numbers that are not set, and ExternalId defaults to an empty string. Both
            // payloads carry Version 1.0.
            Assert.Equal("{\"OpenTime\":-1,\"Size\":-1,\"Version\":1.0,\"ExternalId\":\"\"}", new ModelOpenMetrics().Serialize());
            Assert.Equal("{\"Token\":\"t1\",\"Version\":1.0}", new CloudParams("t1").Serialize());
        }

        [Fact]
        public void CachedPing_KeepsAnswerUntilTimeout()
        {
            var saved = CachedPing.CacheTimeOutMinutes;
            try
            {
                // Host names are stored upper-cased, and a second lookup in a different case
                // returns the same cached object.
                var first = CachedPing.Get("localhost");
                Assert.Equal("LOCALHOST", first.HostName);
                Assert.Same(first, CachedPing.Get("LocalHost"));

                // A timeout of 0 minutes expires the entry at once, so the next Get builds a new
                // object.
                CachedPing.CacheTimeOutMinutes = 0;
                Assert.NotSame(first, CachedPing.Get("localhost"));
            }
            finally
            {
                CachedPing.CacheTimeOutMinutes = saved;
            }
        }
    }
}
