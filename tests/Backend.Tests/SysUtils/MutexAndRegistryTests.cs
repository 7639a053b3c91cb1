/*
 * Tests the mutex and registry helpers against real named mutexes and a throwaway key under HKCU.
 * GUID-based names keep separate runs from colliding.
 */
using System;
using System.Collections.Generic;
using Clarity.SysUtils;
using Microsoft.Win32;
using Xunit;

namespace Backend.Tests.SysUtils
{
    public class MutexAndRegistryTests
    {
        [Fact]
        public void GetMutexByName_CreatesTheNamedMutex()
        {
            var name = "BackendTests-" + Guid.NewGuid();
            var logs = new List<string>();
            Assert.False(MutexUtilities.DoesMutexExist(name));

            // The new mutex can be taken at once with a zero timeout and is then visible by name;
            // creating it writes no log lines.
            using (var mutex = MutexUtilities.GetMutexByName(name, logs.Add))
            {
                Assert.True(mutex.WaitOne(0));
                Assert.True(MutexUtilities.DoesMutexExist(name));
                mutex.ReleaseMutex();
            }
            Assert.Empty(logs);
        }

        [Fact]
        public void Registry_ReadsDefaultValueAndMissingKeysGiveNothing()
        {
            var sub = @"Software\BackendTests\" + Guid.NewGuid().ToString("N");
            using (var key = Registry.CurrentUser.CreateSubKey(sub))
                key.SetValue(null, "installed");
            try
            {
                Assert.Equal("installed", RegistryUtils.ReadKeyDefault(Registry.CurrentUser, sub));
                // A missing subkey yields null rather than an exception.
                Assert.Null(RegistryUtils.ReadKeyDefault(Registry.CurrentUser, sub + @"\missing"));
            }
            finally
            {
                // Removes the test key even when an assert fails.
                Registry.CurrentUser.DeleteSubKeyTree(sub);
            }

            // An unknown display name gives null from one uninstall lookup and an empty string
            // from the other.
            Assert.Null(RegistryUtils.GetValueFromUninstall("BackendTests-" + Guid.NewGuid(), "InstallLocation"));
            Assert.Equal("", Utilities.SearchLocationsFromUninstallContainsDisplayName("BackendTests-" + Guid.NewGuid()));
        }
    }
}
