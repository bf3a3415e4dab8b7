using Microsoft.Win32;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using Jalnolio;
using Jalnolio.Library;
using System.ServiceProcess;
using Jalnolio.Library.Windows;

namespace KeepUp.Library
{
    public static class NamesTable
    {
        /// <summary>
        /// Display labels, one per startup location, shown to the user.
        /// </summary>
        public const string StringAllUsers = "All Users Startup Folder";
        public const string StringUser = "Current User Startup Folder";
        public const string StringRegistryMachine = "Local Machine";
        public const string StringRegistryMachine64 = "Local Machine x64";
        public const string StringRegistryUser = "Current User";

        /// <summary>
        /// The paths carry the hive name in front, the form taken by Registry.GetValue and
        /// Registry.SetValue.
        /// </summary>
        public const string RegistryMachine = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        public const string RegistryMachine64 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Run";
        public const string RegistryUser = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Not constant, so these stay null until they are assigned at run time.
        /// </summary>
        public static string StartupFolderAllUsers;
        public static string StartupFolderUser;
    }
}
