using System.Linq;

namespace Jalnolio.Library.Windows
{
    /// <summary>
    /// Registry manager for Windows register.
    /// </summary>
    public static class Registry
    {
        /// <summary>
        /// Always the first key under Software, unlike DataPath where the company segment is
        /// optional.
        /// </summary>
        private const string COMPANY = "Jalnolio";
        private static string PrepareDataPath(params string[] paths)
        {
            // Blank segments are dropped, so ("KeepUp", "", "x") gives Jalnolio\KeepUp\x with no
            // double separator.
            return ($"{COMPANY}\\" + string.Join("\\",paths.Where(item => !string.IsNullOrWhiteSpace(item))));
        }

        /// <summary>
        /// Retrieves the environment user registry software key of a Windows common software path.
        /// </summary>
        /// <param name="users">Users.</param>
        /// <returns></returns>
        private static Microsoft.Win32.RegistryKey GetWindowsRegistrySoftwareKey(EnvironmentUsers users, bool writable)
        {
            Microsoft.Win32.RegistryKey result = null;
            switch (users)
            {
                // Local and Roaming both map to HKEY_CURRENT_USER; only Common uses
                // HKEY_LOCAL_MACHINE, which normally needs elevation to write.
                case EnvironmentUsers.Common: result = Microsoft.Win32.Registry.LocalMachine;break;
                case EnvironmentUsers.Local:
                case EnvironmentUsers.Roaming: result = Microsoft.Win32.Registry.CurrentUser;break;
            }

            // Every call opens a new Software key, which the caller disposes.
            return result.OpenSubKey("Software", writable);
        }

        /// <summary>
        /// Retrieves a Data Key in the Windows registry on current user.
        /// </summary>
        /// <param name="users">Users.</param>
        public static Microsoft.Win32.RegistryKey GetDataKey(EnvironmentUsers users, bool writable, string productName = "", string productVersion = "", string additionalPath ="")
        {
            // The Software key is opened read-only; writable applies only to the product key, and
            // null is returned if that key does not exist.
            using (Microsoft.Win32.RegistryKey software = GetWindowsRegistrySoftwareKey(users, false))
                return software.OpenSubKey(PrepareDataPath(productName, productVersion, additionalPath), writable);
        }

        /// <summary>
        /// Creates the software data path on Windows registry on applications.
        /// </summary>
        public static Microsoft.Win32.RegistryKey CreateDataKey(EnvironmentUsers users, string productName = "", string productVersion = "", string additionalPath = "")
        {
            // CreateSubKey opens the key if it already exists, so calling this twice is harmless.
            using (Microsoft.Win32.RegistryKey software = GetWindowsRegistrySoftwareKey(users, true))
                return software.CreateSubKey(PrepareDataPath(productName, productVersion, additionalPath));
        }

        /// <summary>
        /// Deletes this application data path on Windows registry on applications.
        /// </summary>
        public static void DeleteDataKey(EnvironmentUsers users, bool deleteTree, string productName = "", string productVersion = "", string additionalPath = "")
        {
            if(deleteTree == true)
            {
                // Removes the key together with all of its subkeys.
                using (Microsoft.Win32.RegistryKey software = GetWindowsRegistrySoftwareKey(users, true))
                    software.DeleteSubKeyTree(PrepareDataPath(productName, productVersion, additionalPath));
            }
            else
            {
                // Passing false means a missing key is not an error; a key that still has subkeys
                // makes this throw.
                using (Microsoft.Win32.RegistryKey software = GetWindowsRegistrySoftwareKey(users, true))
                    software.DeleteSubKey(PrepareDataPath(productName, productVersion, additionalPath), false);
            }
        }
    }
}
