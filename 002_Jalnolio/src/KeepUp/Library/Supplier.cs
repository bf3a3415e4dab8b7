/*
 * Helpers for KeepUp: an administrator role check for the current Windows user, the backup file
 * path under Program.DataPath, and a title string joining Jalnolio.Title with the product name.
 */
namespace KeepUp.Library
{
    using System.IO;
    using System.Security.Principal;
    using System.Windows.Forms;

    using Jalnolio;

    internal static class Supplier
    {
        public static bool IsAnAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static string GetBackupFileName()
        {
            return Path.Combine(Program.DataPath, "Backup.xml");
        }

        public static string GetTitle()
        {
            return Jalnolio.Title + " " + Application.ProductName;
        }
    }
}
