using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnolio.Licensing;
using Jalnolio.Licensing.Components;
using Jalnolio.Licensing.Components.HardwareIdentities;
using Jalnolio.Licensing.Library;
using Xunit;

namespace Jalnolio.Tests
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own temporary folder, deleted in
    /// Dispose.
    /// </summary>
    public class LicensingTests : IDisposable
    {
        private const string Product = "Demo";
        private const string Version = "2.1.0";

        private readonly string directory = Path.Combine(Path.GetTempPath(), "licensing-" + Guid.NewGuid().ToString("N"));
        private readonly Package package;
        private readonly Authorization authorization;
        private readonly Activation activation;

        public LicensingTests()
        {
            Directory.CreateDirectory(this.directory);
            // The directory-and-name constructor adds ".alic" to the name.
            this.package = new Package(this.directory, "client");
            this.authorization = new Authorization(Product, Version, new ChosenHardware(Hardware.Processor), this.package);
            this.activation = new Activation(this.authorization);
        }

        public void Dispose()
        {
            Directory.Delete(this.directory, true);
        }

        [Fact]
        public void PackageIsNamedByDirectoryAndFileAndWrittenThenReadBack()
        {
            Assert.Equal(Path.Combine(this.directory, "client.alic"), this.package.File.FullName);

            // Write strips spaces, CR, LF and tabs: "Jalnolio|AB CD\r\n" becomes "Jalnolio|ABCD".
            this.package.Write(new Container("Jalnolio|AB CD\r\n", "Jalnolio|\tEF"));
            // Reads back through the full-path constructor to show that both constructors name the
            // same file.
            Container read = new Package(this.package.File.FullName).Read();

            Assert.Equal("Jalnolio|ABCD", read.LicenseDemand);
            Assert.Equal("Jalnolio|EF", read.License);
        }

        [Fact]
        public void PackageReadFailsWithoutFileOrWithoutItsKeys()
        {
            // A missing package file throws; it does not give null.
            Assert.Throws<FileNotFoundException>(() => this.authorization.Authorize());

            string other = Path.Combine(this.directory, "other.alic");
            LicenceData.WritePackage(other, "LicenseDemand=x");
            // A package without the License entry fails with KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => new Authorization(Product, Version, new ChosenHardware(Hardware.Processor), new Package(other)).Authorize());
        }

        [Fact]
        public void AuthorizeRefusesALicenceWhoseSignatureDoesNotVerify()
        {
            LicenceData.WritePackage(this.package.File.FullName, LicenceData.Lines("LicenseDemand=" + LicenceData.Demand(Product, Version), "License=" + LicenceData.License(Product)));

            // A licence whose signature does not verify gives null, not an exception.
            Assert.Null(this.authorization.Authorize());
        }

        [Theory]
        [InlineData("Other", Version, "product name")]
        [InlineData(Product, "2.2.0", "product version")]
        public void AuthorizeThrowsOnADemandForAnotherProductOrVersion(string product, string version, string message)
        {
            // The demand is encrypted with the right product key but names another product or
            // version. The decrypted fields are what get compared.
            LicenceData.WritePackage(this.package.File.FullName, LicenceData.Lines("LicenseDemand=" + LicenceData.Encrypt("LicenseDemand_KEY", Product, LicenceData.Lines("Jalnolio", "LICDEMAND=VER:1", "NAME=" + product, "VERSION=" + version, "LICENSEKEY=K")), "License=" + LicenceData.License(Product)));

            Assert.Contains(message, Assert.ThrowsAny<Exception>(() => this.authorization.Authorize()).Message);
        }

        [Fact]
        public void AuthorizeThrowsOnDataThatIsNotWellFormed()
        {
            string demand = LicenceData.Demand(Product, Version);
            string license = LicenceData.License(Product);
            // Each case holds a demand, a licence and the expected message fragment. Substring(9)
            // drops "Jalnolio|" so that "Other|" can take its place.
            var cases = new[]
            {
                new[] { "Other|" + demand.Substring(9), license, "license demand data could not be validated" },
                new[] { "Jalnolio|not base64!", license, "license demand data could not be validated" },
                new[] { LicenceData.Encrypt("LicenseDemand_KEY", Product, "Jalnolio\nLICDEMAND=VER:2"), license, "license demand data structure" },
                new[] { demand, "Jalnolio|@@", "license data could not be validated" },
                new[] { demand, LicenceData.Encrypt("License_KEY", Product, "Nobody\nLICENSE=VER:1"), "license data could not be validated" },
                new[] { demand, LicenceData.Encrypt("License_KEY", Product, LicenceData.Lines("Jalnolio", "LICENSE=VER:9")), "license data structure" },
            };
            foreach (var item in cases)
            {
                // The same package file is overwritten for each case.
                LicenceData.WritePackage(this.package.File.FullName, LicenceData.Lines("LicenseDemand=" + item[0], "License=" + item[1]));
                Assert.Contains(item[2], Assert.ThrowsAny<Exception>(() => this.authorization.Authorize()).Message);
            }
        }

        [Fact]
        public void LicenseRequestCarriesTheFilledTemplateEncrypted()
        {
            string request = this.activation.CreateLicenseRequest(LicenceData.Demand(Product, Version, "KEY-42"));

            // The request is laid out as "Jalnolio|product|base64": the product is in clear text,
            // and only the third part is encrypted.
            string[] parts = request.Split('|');
            Assert.Equal(new[] { "Jalnolio", Product }, parts.Take(2));
            var fields = LicenceData.Decrypt("LicenseRequest_KEY", Product, parts[2]).FromINI();
            Assert.Equal(Product, fields["NAME"]);
            Assert.Equal(Version, fields["VERSION"]);
            Assert.Equal("KEY-42", fields["LICENSEKEY"]);
            Assert.Equal(this.authorization.HardwareIdentifiers, fields["HARDWAREIDENTITIES"]);

            // A demand for another version is refused before any request is built.
            var ex = Assert.ThrowsAny<Exception>(() => this.activation.CreateLicenseRequest(LicenceData.Demand(Product, "3.0.0")));
            Assert.Contains("product version", ex.Message);
        }

        [Fact]
        public void OfflineActivationRefusesALicenceThatDoesNotVerifyAndWritesNoPackage()
        {
            Assert.Null(this.activation.Activate(LicenceData.Demand(Product, Version), LicenceData.License(Product)));
            // A refused activation must leave no package file.
            Assert.False(File.Exists(this.package.File.FullName));
        }

        [Fact]
        public void ActivationFromAnotherPackageRefusesAndWritesNoPackage()
        {
            string other = Path.Combine(this.directory, "other.alic");
            LicenceData.WritePackage(other, LicenceData.Lines("LicenseDemand=" + LicenceData.Demand(Product, Version), "License=" + LicenceData.License(Product)));

            Assert.Null(this.activation.Activate(new Package(other)));
            Assert.False(File.Exists(this.package.File.FullName));
        }

        [Fact]
        public void OnlineActivationPassesOnTheServersRefusal()
        {
            // The server is closed in finally so its port is free for later runs.
            var server = LicenseServer.Program.Start(18731);
            try
            {
                var ex = Assert.ThrowsAny<Exception>(() => this.activation.Activate(LicenceData.Demand(Product, Version)));
                // The server's refusal text reaches the caller unchanged.
                Assert.Equal("No licence is granted for Demo: this licence server stand-in refuses every activation.", ex.Message);
                Assert.False(File.Exists(this.package.File.FullName));
            }
            finally
            {
                server.Close();
            }
        }

        [Fact]
        public void HardwareIdentityFollowsTheChosenHardware()
        {
            string processor = new ChosenHardware(Hardware.Processor).GetIdentities();
            Assert.NotEqual(processor, new ChosenHardware(Hardware.DiskDrive).GetIdentities());
            // A hardware value of 0 gives the same identity as All.
            Assert.Equal(new ChosenHardware(Hardware.All).GetIdentities(), new ChosenHardware(0).GetIdentities());

            string[] all = new ChosenHardware(Hardware.Processor).GetIdentities(false).Split('|');
            // Narrowing the processor to its name gives fewer '|'-separated parts.
            string[] name = new ChosenHardware(Hardware.Processor, Processor.Name).GetIdentities(false).Split('|');
            Assert.True(all.Length > name.Length);
            Assert.Contains(name[1], all);
        }
    }
}
