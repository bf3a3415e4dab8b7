/*
 * Authorization holds the product name, product version, a hardware fingerprint and the Package
 * used to store activations. It decrypts a license demand and a license, each an "identity|base64"
 * string encrypted with AES under its own resource key plus the product name. It parses the
 * decrypted key=value text and checks the version tags. The license is accepted only when its RSA
 * signature verifies over a template filled with the product name, the major version, the demand's
 * license key and the hardware fingerprint.
 */
using Jalnolio.Licensing.Components;
using Jalnolio.Licensing.Library.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Jalnolio.Licensing
{
    public class Authorization
    {
        /// <summary>
        /// Matched against the LICDEMAND and LICENSE entries of the decrypted texts; a different
        /// tag means a payload format this code does not read.
        /// </summary>
        private const string LicenseDemandVersion = "VER:1";
        private const string LicenseVersion = "VER:1";

        public Authorization(string productName, string productVersion, HardwareIdentification hidentification, Package package)
        {
            if (string.IsNullOrWhiteSpace(productName))
                throw new ArgumentException(Properties.Resources.Error_Authorization_ArgumentProductNameEmpty, "productName");

            if (string.IsNullOrWhiteSpace(productVersion))
                throw new ArgumentException(Properties.Resources.Error_Authorization_ArgumentProductVersionEmpty, "productVersion");

            if (hidentification == null)
                throw new ArgumentNullException(Properties.Resources.Error_Authorization_ArgumentHardwareIdNull, "hidentification");

            if (package == null)
                throw new ArgumentNullException(Properties.Resources.Error_Authorization_ArgumentPackageNull, "package");
            

            this.ProductName = productName;
            this.ProductVersion = productVersion;

            // Hardware is queried once here, by default as a base64 SHA-256 hash, so changes after
            // construction are not seen by this instance.
            this.HardwareIdentifiers = hidentification.GetIdentities();
            this.Package = package;
        }


        internal string ProductName { get; private set; }
        internal string ProductVersion { get; private set; }
        internal string HardwareIdentifiers { get; private set; }

        internal Package Package { get; private set; }
        
        

        /// <summary>
        /// Strips the identity prefix, decodes base64, and decrypts with the License_KEY material.
        /// The plaintext must begin with the identity and carry the LICENSE tag, and its NAME,
        /// EMAIL, RECEIPT and SIGNATURE entries become the License; a missing entry throws
        /// KeyNotFoundException.
        /// </summary>
        private License InterpretLicense(string license)
        {
            if (string.IsNullOrWhiteSpace(license))
                throw new ArgumentException(Properties.Resources.Error_Authorization_ArgumentLicenseNull, "license");

            license = license.Trim();

            if (!license.StartsWith(Jalnolio.Identity, StringComparison.Ordinal))
                throw new Exception(Properties.Resources.Error_Authorization_InvalidLicenseData);

            // Drops everything up to the first '|', e.g. "ID|QUJD" leaves "QUJD"; with no '|'
            // IndexOf is -1 and the whole string is kept.
            license = license.Substring(license.IndexOf('|') + 1);

            byte[] bytelicense;

            try
            {
                bytelicense = Convert.FromBase64String(license);
            }
            catch
            {
                throw new Exception(Properties.Resources.Error_Authorization_InvalidLicenseData);
            }


            Dictionary<string, string> pair = Library.DictionaryCollection.FromINI(Encoding.ASCII.GetString(Properties.Resources.License_KEY));

            string key = pair["KEY"];
            key += this.ProductName;
            key = key.PadRight(32, '_');


            string decryptedlicense = string.Empty;
            bool licensedecrypted = false;

            using (var aes = new AesCryptoServiceProvider())
            {
                aes.Key = Encoding.ASCII.GetBytes(key);
                aes.IV = Encoding.ASCII.GetBytes(pair["IV"]);

                using (var decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                {
                   
                    using (var memoryStream = new MemoryStream(bytelicense))
                    {
                        
                        using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                        {
                            
                            using (var reader = new StreamReader(cryptoStream))
                            {

                                // A padding mismatch from a wrong key or damaged data throws
                                // CryptographicException here, and it is not caught.
                                decryptedlicense = reader.ReadToEnd();
                                licensedecrypted = true;
                            }

                        }

                    }

                }
            }

            if (!licensedecrypted)
                throw new Exception(Properties.Resources.Error_Authorization_LicenseDecryption);

            if (string.IsNullOrWhiteSpace(decryptedlicense) || !decryptedlicense.StartsWith(Jalnolio.Identity, StringComparison.Ordinal))
                throw new Exception(Properties.Resources.Error_Authorization_InvalidLicenseData);


            // FromINI splits on Environment.NewLine and throws on a duplicate key.
            Dictionary<string, string> data = Library.DictionaryCollection.FromINI(decryptedlicense);

            if (!string.Equals(Authorization.LicenseVersion, data["LICENSE"], StringComparison.Ordinal))
                throw new Exception(Properties.Resources.Error_Authorization_InvalidLicenseVersion);


            License l = new License(data["NAME"], data["EMAIL"], data["RECEIPT"], data["SIGNATURE"]);
            return l;
        }
               

        /// <summary>
        /// VerifyLicenseDemand runs first and throws on a product or version mismatch. The
        /// signature template is then filled and hashed with SHA-512 for the RSA check. A bad
        /// signature returns null instead of throwing.
        /// </summary>
        private Certificate Verify(LicenseDemand licensedemand, License license)
        {
            this.VerifyLicenseDemand(licensedemand);


            Dictionary<string, string> patterns = new Dictionary<string, string>();
            patterns.Add("{{NAME}}", this.ProductName);
            // Only the text before the first '.' is signed. For example, "2.5.1" gives "2", so one
            // signature covers every 2.x build, although the demand must still match the full
            // version. A version without '.' makes Substring throw.
            patterns.Add("{{VERSION}}", this.ProductVersion.Substring(0, this.ProductVersion.IndexOf(".")));
            patterns.Add("{{LICENSEKEY}}", licensedemand.LicenseKey);
            patterns.Add("{{HARDWAREIDENTITIES}}", this.HardwareIdentifiers);

            string sgnfile = Encoding.ASCII.GetString(Properties.Resources.LicenseSignature_RES);
            sgnfile = sgnfile.Replacement(patterns);

            byte[] bytesigfile = Encoding.ASCII.GetBytes(sgnfile);

            string strpubkey = Encoding.ASCII.GetString(Properties.Resources.LicenseSignature_KEYPUB);
            // Not wrapped in try, so a malformed signature throws FormatException to the caller.
            byte[] bytesig = Convert.FromBase64String(license.Signature);

            Certificate result = null;

            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(strpubkey);

                // VerifyData hashes the filled template with SHA-512 and checks it against the
                // signature using the public key from the resource.
                if (rsa.VerifyData(bytesigfile, new SHA512CryptoServiceProvider(), bytesig))
                {
                    result = new Certificate(licensedemand.Name, licensedemand.Version, license.Name, license.Email, license.Receipt);
                }


            }

            return result;
        }



        /// <summary>
        /// Same pipeline as InterpretLicense, but with the LicenseDemand_KEY material and the
        /// LICDEMAND tag, returning NAME, VERSION and LICENSEKEY.
        /// </summary>
        internal LicenseDemand InterpretLicenseDemand(string licensedemand)
        {
            if (string.IsNullOrWhiteSpace(licensedemand))
                throw new ArgumentException(Properties.Resources.Error_Authorization_ArgumentLicenseDemandNull, "licensedemand");

            licensedemand = licensedemand.Trim();

            if (!licensedemand.StartsWith(Jalnolio.Identity, StringComparison.Ordinal))
                throw new Exception(Properties.Resources.Error_Authorization_InvalidLicenseDemandData);

            licensedemand = licensedemand.Substring(licensedemand.IndexOf('|') + 1);

            byte[] bytelicensedemand;

            try
            {
                bytelicensedemand = Convert.FromBase64String(licensedemand);
            }
            catch
            {
                throw new Exception(Properties.Resources.Error_Authorization_InvalidLicenseDemandData);
            }


            Dictionary<string, string> pair = Library.DictionaryCollection.FromINI(Encoding.ASCII.GetString(Properties.Resources.LicenseDemand_KEY));

            string key = pair["KEY"];
            key += this.ProductName;
            key = key.PadRight(32, '_');


            string decryptedlicense = string.Empty;
            bool licensedecrypted = false;

            using (var aes = new AesCryptoServiceProvider())
            {
                aes.Key = Encoding.ASCII.GetBytes(key);
                aes.IV = Encoding.ASCII.GetBytes(pair["IV"]);

                using (var decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                {

                    using (var memoryStream = new MemoryStream(bytelicensedemand))
                    {

                        using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                        {

                            using (var reader = new StreamReader(cryptoStream))
                            {

                                decryptedlicense = reader.ReadToEnd();
                                licensedecrypted = true;
                            }

                        }

                    }

                }
            }

            if (!licensedecrypted)
                throw new Exception(Properties.Resources.Error_Authorization_LicenseDemandDecryption);

            if (string.IsNullOrWhiteSpace(decryptedlicense) || !decryptedlicense.StartsWith(Jalnolio.Identity, StringComparison.Ordinal))
                throw new Exception(Properties.Resources.Error_Authorization_InvalidLicenseDemandData);


            Dictionary<string, string> data = Library.DictionaryCollection.FromINI(decryptedlicense);

            if (!string.Equals(Authorization.LicenseDemandVersion, data["LICDEMAND"], StringComparison.Ordinal))
                throw new Exception(Properties.Resources.Error_Authorization_InvalidLicenseDemandVersion);

            LicenseDemand l = new LicenseDemand(data["NAME"], data["VERSION"], data["LICENSEKEY"]);
            return l;
        }

        /// <summary>
        /// Ordinal and case-sensitive: "2.1" and "2.1.0" do not match.
        /// </summary>
        internal void VerifyLicenseDemand(LicenseDemand licensedemand)
        {

            if (!string.Equals(licensedemand.Name, this.ProductName, StringComparison.Ordinal))
                throw new Exception(Properties.Resources.Error_Authorization_InvalidProduct);

            if (!string.Equals(licensedemand.Version, this.ProductVersion, StringComparison.Ordinal))
                throw new Exception(Properties.Resources.Error_Authorization_InvalidVersion);
        }


        /// <summary>
        /// The demand is decrypted first, so demand errors surface before license errors; null
        /// means the signature did not verify.
        /// </summary>
        internal Certificate Authorize(string licensedemand, string license)
        {
            LicenseDemand demand = this.InterpretLicenseDemand(licensedemand);
            License demandLicense = this.InterpretLicense(license);

            Certificate licensedetails = this.Verify(demand, demandLicense);
            return licensedetails;
        }
        
        /// <summary>
        /// Checks the pair last stored by Activation against the current hardware; exceptions from
        /// Package.Read propagate.
        /// </summary>
        public Certificate Authorize()
        {
            Container container = this.Package.Read();

            Certificate licensedetails = this.Authorize(container.LicenseDemand, container.License);
            return licensedetails;
        }
    }
}
