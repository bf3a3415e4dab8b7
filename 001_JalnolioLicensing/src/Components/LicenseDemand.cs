/*
 * Entries of a decrypted demand. Name and Version must equal the product's own, and LicenseKey
 * fills both templates.
 */
using System;

namespace Jalnolio.Licensing.Components
{
    internal class LicenseDemand
    {
        public LicenseDemand(string name, string version, string licensekey)
        {
            this.Name = name;
            this.Version = version;
            this.LicenseKey = licensekey;
        }

        public string Name { get; private set; }
        public string Version { get; private set; }
        public string LicenseKey { get; private set; }
    }
}
