namespace Jalnolio
{
    /// <summary>
    /// The maker's name, shared by the licensing data (Identity) and the programs' titles (Title).
    /// </summary>
    public static class Jalnolio
    {
        public static string Identity
        {
            get { return Licensing.Properties.Resources.Jalnolio; }
        }

        public static string Title
        {
            get { return Licensing.Properties.Resources.Jalnolio; }
        }
    }
}
