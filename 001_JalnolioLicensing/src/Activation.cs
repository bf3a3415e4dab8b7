/*
 * Activation builds an encrypted license request from a license demand, sends it to the activation
 * web address and accepts an XML reply carrying the license. Every path ends in Activate(demand,
 * license). That call has Authorization decrypt both strings and check the signature, and it
 * stores the pair in the authorization's Package only when a Certificate comes back. The request
 * is encrypted with AES. The key is a KEY value from an embedded resource with the product name
 * appended, padded with '_' to 32 characters, and the IV comes from the same resource.
 */
using Jalnolio.Internet;
using Jalnolio.Internet.Library;
using Jalnolio.Licensing.Components;
using Jalnolio.Licensing.Library.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Jalnolio.Licensing
{
    public class Activation
    {
        /// <summary>
        /// Compared ordinally with the Version attribute of the server's License element; a reply
        /// with any other value is rejected before its status is read.
        /// </summary>
        private const string LicenseActivationVersion = "1";

        private Authorization authorization;

        public Activation(Authorization authorization)
        {
            if (authorization == null)
                throw new ArgumentNullException(Properties.Resources.Error_Activation_ArgumentAuthorizationNull, "authorization");

            this.authorization = authorization;
        }


        /// <summary>
        /// InterpretLicenseDemand decrypts the demand, and VerifyLicenseDemand throws unless its
        /// product name and full version equal this product's. The request template is then filled
        /// with name, version, license key and the hashed hardware identifiers, encrypted, and
        /// returned as "identity|product|base64".
        /// </summary>
        public string CreateLicenseRequest(string licensedemand)
        {
            LicenseDemand demand = this.authorization.InterpretLicenseDemand(licensedemand);
            this.authorization.VerifyLicenseDemand(demand);

            string hardwareidentifiers = this.authorization.HardwareIdentifiers;

            Dictionary<string, string> patterns = new Dictionary<string, string>();
            patterns.Add("{{NAME}}", this.authorization.ProductName);
            patterns.Add("{{VERSION}}", this.authorization.ProductVersion);
            patterns.Add("{{LICENSEKEY}}", demand.LicenseKey);
            patterns.Add("{{HARDWAREIDENTITIES}}", hardwareidentifiers);

            string requestfile = Encoding.ASCII.GetString(Properties.Resources.LicenseRequest_RES);
            // Placeholders are replaced one after another with String.Replace, so every occurrence
            // of each one is substituted.
            requestfile = requestfile.Replacement(patterns);


            Dictionary<string, string> pair = Library.DictionaryCollection.FromINI(Encoding.ASCII.GetString(Properties.Resources.LicenseRequest_KEY));

            string key = pair["KEY"];
            key += this.authorization.ProductName;
            // PadRight only lengthens. For example, KEY "abc" plus product "App" gives "abcApp"
            // followed by 26 underscores, which is 32 ASCII bytes (a 256-bit key). A KEY plus name
            // longer than 32 characters keeps its full length.
            key = key.PadRight(32, '_');


            string request = string.Empty;
            bool requestencrypted = false;

            using (var aes = new AesCryptoServiceProvider())
            {
                aes.Key = Encoding.ASCII.GetBytes(key);
                // The ASCII IV must be 16 bytes, the AES block size, or the setter throws.
                aes.IV = Encoding.ASCII.GetBytes(pair["IV"]);

                using (var encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
                {

                    using (var memoryStream = new MemoryStream())
                    {

                        using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                        {

                            using (var writer = new StreamWriter(cryptoStream))
                            {
                                writer.Write(requestfile);
                                writer.Flush();
                                // Flush pushes the text into the crypto stream, and
                                // FlushFinalBlock writes the padded last block; without it ToArray
                                // would miss the final block.
                                cryptoStream.FlushFinalBlock();

                                request = string.Format("{0}|{1}|{2}", Jalnolio.Identity, this.authorization.ProductName, Convert.ToBase64String(memoryStream.ToArray()));
                                requestencrypted = true;
                            }

                        }

                    }

                }
            }

            if (!requestencrypted || string.IsNullOrWhiteSpace(request))
                throw new Exception(Properties.Resources.Error_Activation_LicenseRequest);

            return request;
        }


        public Certificate Activate(string licensedemand, string license)
        {
            Certificate licensedetails = this.authorization.Authorize(licensedemand, license);

            if (licensedetails != null)
            {
                // Only a pair whose signature verified is stored, so a later parameterless
                // Authorize can re-read it without going online.
                this.authorization.Package.Write(new Container(licensedemand, license));
            }

            return licensedetails;
        }

        /// <summary>
        /// Replays a stored pair, which also writes it back to the authorization's own Package on
        /// success.
        /// </summary>
        public Certificate Activate(Package package)
        {
            Container container = package.Read();

            return this.Activate(container.LicenseDemand, container.License);
        }

        /// <summary>
        /// Online activation. The reply must begin with the signature prefix, and the rest must be
        /// XML whose root is License with Version "1" and Status "0". The root's text is then the
        /// license string handed to Activate.
        /// </summary>
        public Certificate Activate(string licensedemand)
        {
            string request = this.CreateLicenseRequest(licensedemand);

            Uri address = WebSite.Activation;

            WebCommunication communication = new WebCommunication(address, Properties.Resources.Activation_HttpAgent);
            WebCommunicationResult result = communication.Connect(request);

            if (result.HasError)
                throw result.Exception;

            if (string.IsNullOrWhiteSpace(result.Data))
                throw new Exception(Properties.Resources.Error_Activation_InvalidData);

            if (!result.Data.StartsWith(Properties.Resources.Activation_XmlSignature, StringComparison.Ordinal))
                throw new Exception(Properties.Resources.Error_Activation_InvalidData);


            XDocument xdoc;

            // DTDs are prohibited and no resolver is set, so the reply's XML cannot pull in a DTD
            // or external entities.
            using (var reader = XmlReader.Create(new StringReader(result.Data.Substring(Properties.Resources.Activation_XmlSignature.Length)), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                xdoc = XDocument.Load(reader);
            }

            if (!xdoc.Root.Name.LocalName.Equals("License", StringComparison.Ordinal))
                throw new FormatException(Properties.Resources.Error_Activation_InvalidLicenseXML);

            if (!xdoc.Root.HasAttributes)
                throw new FormatException(Properties.Resources.Error_Activation_InvalidLicenseXML);

            XAttribute version = xdoc.Root.Attribute("Version");

            if (version == null)
                throw new FormatException(Properties.Resources.Error_Activation_InvalidLicenseXML);

            if (!string.Equals(Activation.LicenseActivationVersion, version.Value, StringComparison.Ordinal))
                throw new Exception(Properties.Resources.Error_Activation_InvalidLicenseVersion);

            XAttribute status = xdoc.Root.Attribute("Status");

            if (status == null)
                throw new FormatException(Properties.Resources.Error_Activation_InvalidLicenseXML);

            // A non-zero status turns the root's text into the exception message.
            if (!status.Value.Equals("0", StringComparison.Ordinal))
                throw new Exception(xdoc.Root.Value);

            return this.Activate(licensedemand, xdoc.Root.Value);
        }
    }
}
