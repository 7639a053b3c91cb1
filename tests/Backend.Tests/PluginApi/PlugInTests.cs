/*
 * Checks PlugIn.Set defaults and validity, and the SecurityManifest wrapper's trusted-path checks
 * and password masking. Both tests change the objects after the first checks and assert how the
 * results change.
 */
using System;
using System.Collections.Generic;
using Cohort.PluginAPI;
using Xunit;

namespace Backend.Tests.PluginApi
{
    public class PlugInTests
    {
        [Fact]
        public void Set_FillsDefaultsAndValidity()
        {
            var plugIn = new PlugIn("1.2", "Windows");
            Assert.True(plugIn.SupportsPlatform("windows"));

            // Set with only scopes fills Platforms with "REVIT, HYBRID", a Worksets parameter
            // defaulting to ALL, the category Other and post-action support. After that, the
            // constructor's Windows platform no longer matches.
            plugIn.Set(new[] { "Zip" }, scopes: "File");

            Assert.Equal("REVIT, HYBRID", plugIn.Platforms);
            Assert.Contains("name=\"Worksets\" default=\"ALL\"", plugIn.PlatformParameters);
            Assert.Equal("Other", plugIn.Category);
            Assert.True(plugIn.SupportsPostAction);
            Assert.True(plugIn.IsValid());
            Assert.True(plugIn.SupportsPlatform("hybrid"));
            Assert.False(plugIn.SupportsPlatform("windows"));

            // An empty parameter string is kept as given rather than replaced by a default, and
            // the plug-in then reports invalid.
            plugIn.Set(new[] { "Zip" }, platformParams: "", platforms: PlugIn.defaultWindowsPlatform);
            Assert.Equal("", plugIn.PlatformParameters);
            Assert.True(plugIn.SupportsPlatform("windows"));
            Assert.False(plugIn.IsValid());

            // Clone copies Version and HostName but leaves Capabilities null.
            var clone = plugIn.Clone();
            Assert.Equal(new[] { "1.2", "Windows" }, new[] { clone.Version, clone.HostName });
            Assert.Null(clone.Capabilities);
        }

        [Fact]
        public void SecurityManifest_ChecksTrustedPathsAndHidesPassword()
        {
            var proxy = new Clarity.DistributedTasks.Proxies.SecurityManifest
            {
                Name = "Shares",
                RequiresTrustedPaths = true,
                TrustedPaths = new List<string> { "/srv/Projects/" },
                Password = "s3cret"
            };

            var manifest = new SecurityManifest(proxy);

            // Matching ignores case and needs a whole folder: "/srv/Projects2" fails, while
            // "/srv/projects" without the trailing slash passes. An empty path throws
            // ArgumentException.
            Assert.True(manifest.IsPathInTrustedPaths("/SRV/projects/Tower/a.rvt"));
            Assert.False(manifest.IsPathInTrustedPaths("/srv/other/a.rvt"));
            Assert.False(manifest.IsPathInTrustedPaths("/srv/Projects2/a.rvt"));
            Assert.True(manifest.IsPathInTrustedPaths("/srv/projects"));
            Assert.Throws<ArgumentException>(() => manifest.IsPathInTrustedPaths(""));
            // GetManifest masks the password with eight asterisks, while Password still holds all
            // six characters.
            Assert.Equal("********", manifest.GetManifest().Password);
            Assert.Equal(6, manifest.Password.Length);

            // The wrapper reads the flag from the same proxy object, so turning it off afterwards
            // lets any path through.
            proxy.RequiresTrustedPaths = false;
            Assert.True(manifest.IsPathInTrustedPaths("/anywhere"));
        }
    }
}
