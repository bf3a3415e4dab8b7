/*
 * Holds the still-encrypted demand and license strings as one pair for Package to write and read.
 */
namespace Jalnolio.Licensing.Components
{
    internal class Container
    {
        public Container(string licensedemand, string license)
        {
            this.LicenseDemand = licensedemand;
            this.License = license;
        }
        
        public string LicenseDemand { get; private set; }
        public string License { get; private set; }
    }
}
