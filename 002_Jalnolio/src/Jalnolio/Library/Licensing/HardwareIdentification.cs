/*
 * Subclasses the licensing hardware identification with a PrepareIdentities override that adds
 * nothing.
 */
namespace Jalnolio.Library.Licensing
{
    internal class HardwareIdentification : global::Jalnolio.Licensing.HardwareIdentification
    {
        protected override void PrepareIdentities()
        {
            // NO IDENTITY IS IMPLEMENTED
        }
    }
}
