/*
 * Drives SystemInfoHelper's settings under the current user's SOFTWARE\SelviNix key: the license
 * key, the multi-license list, the POS number and the multi-client flag. Each test starts and ends
 * with that key removed, and RawValue reads what is actually stored, showing that values are kept
 * in encoded form rather than as plain text. Because every test rewrites the same key, parallel
 * runs are turned off for the whole assembly.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using UpdaterInstaller.Common;
using Xunit;

// The tests share the registry key, the console and CliContext, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UpdaterInstaller.Tests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so the constructor and Dispose wrap each test
    /// with a removal of the key.
    /// </summary>
    public class RegistrySettingsTests : IDisposable
    {
        public RegistrySettingsTests()
        {
            SystemInfoHelper.DropRegistryDirectory();
        }

        public void Dispose()
        {
            SystemInfoHelper.DropRegistryDirectory();
        }

        /// <summary>
        /// Reads a stored value as is, bypassing the helper's decoding; it gives null when the key
        /// or the value is missing.
        /// </summary>
        private static object RawValue(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix"))
            {
                return key?.GetValue(name);
            }
        }

        [Fact]
        public void LicenseKey_IsStoredEncryptedWithoutDashes_AndDropped()
        {
            Assert.Equal(string.Empty, SystemInfoHelper.GetMainLicenseKey());

            // Dashes are dropped on store, so AB12-CD34 comes back as AB12CD34.
            Assert.True(SystemInfoHelper.SetLicenseKey("AB12-CD34"));

            Assert.Equal("AB12CD34", SystemInfoHelper.GetMainLicenseKey());
            string raw = (string)RawValue("LicenseKey");
            Assert.False(string.IsNullOrEmpty(raw));
            Assert.DoesNotContain("AB12", raw);

            SystemInfoHelper.DropLicenseKey();
            Assert.Equal(string.Empty, SystemInfoHelper.GetMainLicenseKey());
            // A second drop finds no value to delete, and that surfaces as an ArgumentException.
            Assert.Throws<ArgumentException>(() => SystemInfoHelper.DropLicenseKey());
        }

        [Fact]
        public void MultiLicenses_AreReadBackAsFields_SkippingEmptyEntries()
        {
            Assert.Empty(SystemInfoHelper.MultiLicenses);

            // Entries hold fields separated by ~~~; the empty entry is skipped and the fifth field
            // of the last entry is ignored, so two licenses come back.
            Assert.True(SystemInfoHelper.SetMultiLicenseKey(new List<string> { "K1~~~Client A~~~Dept 1~~~3", "", "K2~~~Client B~~~Dept 2~~~7~~~extra" }));

            var licenses = SystemInfoHelper.MultiLicenses;
            Assert.Equal(2, licenses.Count);
            Assert.Equal(new[] { "K1", "Client A", "Dept 1", "3" }, new[] { licenses[0].LicenseKey, licenses[0].ClientName, licenses[0].DepartmentName, licenses[0].PosNumber });
            Assert.Equal("K2", licenses[1].LicenseKey);
            Assert.Equal("7", licenses[1].PosNumber);
            Assert.DoesNotContain("Client", (string)RawValue("MultiLicenseKey"));

            SystemInfoHelper.DropMultiLicenseKey();
            Assert.Empty(SystemInfoHelper.MultiLicenses);
        }

        [Fact]
        public void MultiClientFlag_IsWrittenOnlyWhenTheKeyExists()
        {
            // The key doesn't exist yet, so the flag is not written.
            SystemInfoHelper.SetMultiClientFlagInRegistry(true);
            Assert.False(SystemInfoHelper.IsMultiClientSetInRegistry);

            // Storing a POS number creates the key, after which the flag can be written.
            SystemInfoHelper.SetPosNumber(1);
            SystemInfoHelper.SetMultiClientFlagInRegistry(true);
            Assert.True(SystemInfoHelper.IsMultiClientSetInRegistry);
            Assert.NotEqual("1", RawValue("IsMultiClient"));

            SystemInfoHelper.SetMultiClientFlagInRegistry(false);
            Assert.False(SystemInfoHelper.IsMultiClientSetInRegistry);
        }

        [Fact]
        public void PosNumber_RoundTrips_AndIsNullWhenMissing()
        {
            // A missing value reads as null rather than zero.
            Assert.Null(SystemInfoHelper.GetPosNumber());

            SystemInfoHelper.SetPosNumber(42);

            Assert.Equal(42, SystemInfoHelper.GetPosNumber());
            Assert.NotEqual("42", RawValue("PosNumber"));
        }

        [Fact]
        public void DropRegistryDirectory_RemovesTheWholeKey()
        {
            SystemInfoHelper.SetPosNumber(5);
            using (var software = Registry.CurrentUser.OpenSubKey("SOFTWARE"))
            {
                // Subkey names are lowercased before the check, so it passes whatever case the key
                // was created with.
                Assert.Contains("selvinix", software.GetSubKeyNames().Select(n => n.ToLowerInvariant()));
            }

            SystemInfoHelper.DropRegistryDirectory();

            // Opening the removed key gives null, and the helper's readers fall back to their
            // missing values.
            Assert.Null(Registry.CurrentUser.OpenSubKey("SOFTWARE\\SelviNix"));
            Assert.Null(SystemInfoHelper.GetPosNumber());
        }
    }
}
