using System;
using System.Collections.Generic;
using System.IO;
using Jalnolio.Library.Extensions;
using Jalnolio.Library.Licensing;
using Jalnolio.Library.Windows;
using Xunit;

// Provider and the KeepUp window share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalnolio.Tests
{
    public class JalnolioTests
    {
        [Fact]
        public void DataPathIsBuiltCreatedAndDeleted()
        {
            string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Passing true adds a "Jalnolio" folder between the base folder and the parts. Passing
            // false leaves it out.
            Assert.Equal(Path.Combine(local, "Jalnolio", "App", "1.0", "Extra"), DataPath.GetDataPath(EnvironmentUsers.Local, true, "App", "1.0", "Extra"));
            // Blank and whitespace-only parts are skipped, so " " and "" add no folder levels.
            Assert.Equal(Path.Combine(local, "App"), DataPath.GetDataPath(EnvironmentUsers.Local, false, "App", " ", ""));
            // The overload without the flag adds no "Jalnolio" folder; Roaming maps to
            // ApplicationData.
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "A", "B"), DataPath.GetDataPath(EnvironmentUsers.Roaming, "A", "B"));

            // A GUID folder name keeps runs apart from each other and from real data.
            string path = DataPath.GetDataPath(EnvironmentUsers.Local, "JalnolioTests-" + Guid.NewGuid().ToString("N"), "Data");
            Assert.False(DataPath.ExistsDataDirectory(path));
            DataPath.CreateDataDirectory(path);
            Assert.True(DataPath.ExistsDataDirectory(path));
            // The parent GUID folder is deleted so nothing is left behind. Deleting it also
            // removes the child.
            DataPath.DeleteDataDirectory(Path.GetDirectoryName(path));
            Assert.False(DataPath.ExistsDataDirectory(Path.GetDirectoryName(path)));
            // Deleting a folder that is already gone throws; it is not ignored.
            Assert.Throws<DirectoryNotFoundException>(() => DataPath.DeleteDataDirectory(path));
        }

        [Fact]
        public void RegistryDataKeysAreCreatedReadAndDeleted()
        {
            // Makes sure HKCU\Software exists so the test does not depend on it. The handle is
            // closed straight away.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").Dispose();
            string product = "JalnolioTests-" + Guid.NewGuid().ToString("N");

            using (var key = Registry.CreateDataKey(EnvironmentUsers.Local, product, "", "Settings"))
                key.SetValue("Name", "Value");
            // A key written for Local is read back through Roaming, so both users resolve to the
            // same registry key here.
            using (var key = Registry.GetDataKey(EnvironmentUsers.Roaming, false, product, "", "Settings"))
                Assert.Equal("Value", key.GetValue("Name"));
            // A missing key gives null, not an exception.
            Assert.Null(Registry.GetDataKey(EnvironmentUsers.Local, false, product, "Missing"));

            // A non-recursive delete of a key that still has subkeys throws.
            Assert.Throws<InvalidOperationException>(() => Registry.DeleteDataKey(EnvironmentUsers.Local, false, product));
            Registry.DeleteDataKey(EnvironmentUsers.Local, false, product, "", "Settings");
            Assert.Null(Registry.GetDataKey(EnvironmentUsers.Local, false, product, "", "Settings"));
            // Deleting a key that does not exist is silent.
            Registry.DeleteDataKey(EnvironmentUsers.Local, false, product, "Missing");

            Registry.CreateDataKey(EnvironmentUsers.Local, product, "1.0", "Deep").Dispose();
            // A recursive delete removes the whole product tree, including 1.0\Deep.
            Registry.DeleteDataKey(EnvironmentUsers.Local, true, product);
            Assert.Null(Registry.GetDataKey(EnvironmentUsers.Local, false, product));
        }

        [Fact]
        public void StringsAreReplacedInOrderAndChunked()
        {
            var collection = new Dictionary<string, string> { { "a", "b" }, { "b", "c" } };
            // The pairs are applied one after another to the whole string: "ab" becomes "bb" after
            // a→b, then "cc" after b→c.
            Assert.Equal("cc", "ab".Replacement(collection));
            Assert.Throws<ArgumentNullException>(() => "ab".Replacement(null));

            // The default separator is CRLF. A short tail is kept, with no separator after it.
            Assert.Equal("abcd\r\nefgh\r\nij", "abcdefghij".ChunkInsert(4));
            Assert.Equal("abcd|efgh", "abcdefgh".ChunkInsert(4, "|"));
            // A string no longer than the chunk size comes back unchanged.
            Assert.Equal("abc", "abc".ChunkInsert(4, "|"));
            // A chunk size of zero and an empty separator are both rejected.
            Assert.Throws<ArgumentException>(() => "abc".ChunkInsert(0));
            Assert.Throws<ArgumentException>(() => "abc".ChunkInsert(2, ""));
        }

        [Fact]
        public void ProviderAppliesTheLicenceStatus()
        {
            string directory = Path.Combine(Path.GetTempPath(), "provider-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            try
            {
                // Provider is static, so a leftover authorization from another test is cleared
                // before the new one is made.
                Provider.Authorization = null;
                Provider.Path = directory;
                Provider.Filename = "License";
                Provider.ProductName = "Demo";
                Provider.ProductVersion = "2.1.0";
                Provider.InstantiateAuthorization();
                // The ".alic" extension is added to Filename.
                Assert.Equal(Path.Combine(directory, "License.alic"), Provider.GetPath());

                Provider.ApplyLicense();
                // With no package file, the status is NotFound.
                Assert.Equal(Provider.LicenseStatus.NotFound, Provider.Status);

                // The package is well formed, but its licence signature does not verify, so the
                // status is Invalid.
                LicenceData.WritePackage(Provider.GetPath(), LicenceData.Lines("LicenseDemand=" + LicenceData.Demand("Demo", "2.1.0"), "License=" + LicenceData.License("Demo")));
                Provider.ApplyLicense();
                Assert.Equal(Provider.LicenseStatus.Invalid, Provider.Status);

                // A file that is not a GZip package makes the status Error and keeps the
                // exception.
                File.WriteAllText(Provider.GetPath(), "not a package");
                Provider.ApplyLicense();
                Assert.Equal(Provider.LicenseStatus.Error, Provider.Status);
                Assert.NotNull(Provider.AuthorizationException);
            }
            finally
            {
                // Cleared again so later tests do not see this test's authorization.
                Provider.Authorization = null;
                Directory.Delete(directory, true);
            }
        }
    }
}
