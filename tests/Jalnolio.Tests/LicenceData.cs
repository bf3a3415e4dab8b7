using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using Jalnolio.Licensing;
using Jalnolio.Licensing.Components;
using Jalnolio.Licensing.Library;
using Jalnolio.Licensing.Components.HardwareIdentities;

namespace Jalnolio.Tests
{
    /// <summary>
    /// Makes licence demands, licences and packages as the maker does, with the shipped AES keys.
    /// No licence made here carries a valid signature.
    /// </summary>
    internal static class LicenceData
    {
        /// <summary>
        /// Reads the resources of the licensing assembly, so the key material matches what the
        /// library uses.
        /// </summary>
        private static readonly ResourceManager Resources = new ResourceManager("Jalnolio.Licensing.Properties.Resources", typeof(Authorization).Assembly);

        public static string Lines(params string[] lines)
        {
            return string.Join(Environment.NewLine, lines);
        }

        private static Aes Key(string keyResource, string product)
        {
            // The resource holds ASCII INI text with KEY and IV entries.
            var pair = Encoding.ASCII.GetString((byte[])Resources.GetObject(keyResource)).FromINI();
            var aes = Aes.Create();
            // The product name is appended to KEY, and the result is padded with '_' to 32 bytes.
            // A key plus "Demo" of 24 characters gets 8 underscores. Each product therefore has
            // its own key.
            aes.Key = Encoding.ASCII.GetBytes((pair["KEY"] + product).PadRight(32, '_'));
            aes.IV = Encoding.ASCII.GetBytes(pair["IV"]);
            return aes;
        }

        public static string Encrypt(string keyResource, string product, string text)
        {
            byte[] plain = Encoding.ASCII.GetBytes(text);
            using (var aes = Key(keyResource, product))
                return "Jalnolio|" + Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
        }

        public static string Decrypt(string keyResource, string product, string base64)
        {
            // Takes only the base64 part, without the "Jalnolio|" prefix.
            byte[] data = Convert.FromBase64String(base64);
            using (var aes = Key(keyResource, product))
                return Encoding.ASCII.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
        }

        public static string Demand(string product, string version, string licenseKey = "KEY-0001")
        {
            // The first line "Jalnolio" and the "VER:1" marker are checked when the demand is
            // read.
            return Encrypt("LicenseDemand_KEY", product, Lines("Jalnolio", "LICDEMAND=VER:1", "NAME=" + product, "VERSION=" + version, "LICENSEKEY=" + licenseKey));
        }

        public static string License(string product, string signature = "c2lnbmF0dXJl")
        {
            return Encrypt("License_KEY", product, Lines("Jalnolio", "LICENSE=VER:1", "NAME=Ann", "EMAIL=ann@example.org", "RECEIPT=R-1", "SIGNATURE=" + signature));
        }

        /// <summary>
        /// Writes a package file as Package.Write lays it out: GZip of an INI text.
        /// </summary>
        public static void WritePackage(string path, string ini)
        {
            // The GZip stream is disposed before the file, so its trailer is written while the
            // file is still open.
            using (var file = File.Create(path))
            using (var gzip = new GZipStream(file, CompressionMode.Compress))
            {
                byte[] data = Encoding.ASCII.GetBytes(ini);
                gzip.Write(data, 0, data.Length);
            }
        }
    }

    /// <summary>
    /// A caller's hardware choice, as a program using the library defines it.
    /// </summary>
    internal class ChosenHardware : HardwareIdentification
    {
        private readonly Hardware hardware;
        private readonly Processor processor;

        public ChosenHardware(Hardware hardware, Processor processor = Processor.None)
        {
            this.hardware = hardware;
            this.processor = processor;
        }

        /// <summary>
        /// The base class takes the hardware choice through this override, so the constructor only
        /// stores it.
        /// </summary>
        protected override void PrepareIdentities()
        {
            this.Hardware = this.hardware;
            this.Processor = this.processor;
        }
    }
}
