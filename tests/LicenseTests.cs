/*
 * Tests License's trial and activation checks against the per-user registry key. The constructor
 * and Dispose both delete the key, so every test starts with no values. The helpers read and write
 * string values on the key directly. The tests cover three cases: a first run records an install
 * date, a missing or week-old install date fails, and a refused key writes nothing.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace TrayRennoRex.Tests
{
    /// <summary>
    /// The trial and activation state in the registry. Each test starts from a cleared key and
    /// leaves none behind; no test enters the key that License compares with.
    /// </summary>
    public class LicenseTests : IDisposable
    {
        private const string KeyPath = @"Software\evvaLin\TrayRennoRex";

        public LicenseTests()
        {
            // Passing false makes the delete a no-op when the key is absent, so a clean machine
            // does not throw.
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
        }

        private static void SetValue(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value);
            }
        }

        private static object GetValue(string name)
        {
            // OpenSubKey returns null for an absent key, so this helper is only called after
            // SetValue or License has created it.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key.GetValue(name);
            }
        }

        [Fact]
        public void FirstStartRecordsTheInstallDateAndTheTrialPasses()
        {
            Assert.True(License.AppRegSetting());
            Assert.NotNull(GetValue("iDate"));
            Assert.True(License.checkRegistryKey());
        }

        [Fact]
        public void MissingOrSevenDayOldInstallDateFails()
        {
            // An activation date alone does not pass: the check also needs iDate.
            SetValue("kDate", DateTime.Now.ToString());
            Assert.False(License.checkRegistryKey());
            // An install date exactly seven days back already counts as expired.
            SetValue("iDate", DateTime.Now.AddDays(-7).ToString());
            Assert.False(License.checkRegistryKey());
        }

        [Fact]
        public void WrongKeyIsRefusedAndStoresNothing()
        {
            // An install date eight days back puts the trial out of reach, so only a valid key
            // could make the later check pass.
            SetValue("iDate", DateTime.Now.AddDays(-8).ToString());
            Assert.False(License.checkLicenseKey("wrongkey1"));
            Assert.Null(GetValue("kDate"));
            Assert.Null(GetValue("license_key"));
            Assert.False(License.checkRegistryKey());
        }

        [Fact]
        public void StoredLicenseKeyThatDoesNotDecryptFails()
        {
            SetValue("iDate", DateTime.Now.AddDays(-8).ToString());
            SetValue("kDate", DateTime.Now.ToString());
            // The stored key fails to decrypt even though both dates are present, so the check
            // must fail rather than trust the dates.
            SetValue("license_key", Convert.ToBase64String(new byte[32]));
            Assert.False(License.checkRegistryKey());
        }
    }
}
