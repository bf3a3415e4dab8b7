/*
 * Immutable result of a verified license, pairing the product and version from the demand with the
 * holder's name, email and receipt from the license.
 */
using System;

namespace Jalnolio.Licensing
{
    public class Certificate
    {
        public Certificate(string product, string version, string name, string email, string receipt)
        {
            this.Product = product;
            this.Version = version;

            this.Name = name;
            this.Email = email;
            this.Receipt = receipt;
        }

        public string Product { get; private set; }
        public string Version { get; private set; }

        public string Name { get; private set; }
        public string Email { get; private set; }
        public string Receipt { get; private set; }
    }
}
