/*
 * Entries of a decrypted license: the holder details copied into the Certificate, and the base64
 * signature that Verify checks.
 */
namespace Jalnolio.Licensing.Components
{
    internal class License
    {
        public License(string name, string email, string receipt, string signature)
        {
            this.Name = name;
            this.Email = email;
            this.Receipt = receipt;
            this.Signature = signature;
        }

        public string Name { get; private set; }
        public string Email { get; private set; }
        public string Receipt { get; private set; }
        public string Signature { get; private set; }
    }
}
