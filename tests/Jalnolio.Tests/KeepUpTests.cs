using System;
using System.IO;
using System.Xml.Linq;
using IWshRuntimeLibrary;
using Jalnolio.Library.Licensing;
using KeepUp;
using KeepUp.Library;
using Microsoft.Win32;
using Xunit;

namespace Jalnolio.Tests
{
    public class KeepUpTests
    {
        [Fact]
        public void ReinstallPutsBackTheDeletedEntriesOfTheBackup()
        {
            string directory = Path.Combine(Path.GetTempPath(), "keepup-" + Guid.NewGuid().ToString("N"));
            string startup = Path.Combine(directory, "Startup");
            string value = "KeepUpTests-" + Guid.NewGuid().ToString("N");
            string shortcut = Path.Combine(startup, "Tool.lnk");
            Directory.CreateDirectory(startup);
            // Program.Main sets the data folder that the backup file lies in.
            typeof(FormKeepUp).Assembly.GetType("KeepUp.Program").GetProperty("DataPath").SetValue(null, directory);
            // The all-users folder is cleared and the per-user folder is redirected into the
            // temporary directory. The shortcut below is then the only startup file involved.
            NamesTable.StartupFolderAllUsers = null;
            NamesTable.StartupFolderUser = startup;
            // A GUID value name cannot clash with real Run entries and is removed in finally.
            Registry.SetValue(NamesTable.RegistryUser, value, "/usr/bin/tool --hidden");
            var link = (IWshShortcut)new WshShell().CreateShortcut(shortcut);
            link.TargetPath = "/usr/bin/tool";
            link.Save();
            try
            {
                using (var form = new FormKeepUp())
                {
                    form.LoadEntries();
                    form.BackupEntries();
                    // A shortcut is recorded under its file name, with its target as the value.
                    Assert.Contains(XDocument.Load(Path.Combine(directory, "Backup.xml")).Root.Elements("Entry"), entry => (string)entry.Attribute("Location") == NamesTable.StringUser && (string)entry.Attribute("Name") == "Tool.lnk" && (string)entry.Attribute("Value") == "/usr/bin/tool");

                    // OpenSubKey takes a path relative to the hive, so the "HKEY_CURRENT_USER\"
                    // prefix is cut off. The key is opened writable for DeleteValue.
                    using (var run = Registry.CurrentUser.OpenSubKey(NamesTable.RegistryUser.Substring("HKEY_CURRENT_USER\\".Length), true))
                        run.DeleteValue(value);
                    File.Delete(shortcut);
                    // Status is static. It is set only for the reinstall and reset to None in
                    // finally.
                    Provider.Status = Provider.LicenseStatus.Licensed;
                    form.ReinstallEntries();
                }

                // The Run value comes back with its arguments, not only the executable path.
                Assert.Equal("/usr/bin/tool --hidden", Registry.GetValue(NamesTable.RegistryUser, value, null));
                Assert.Equal("/usr/bin/tool", ((IWshShortcut)new WshShell().CreateShortcut(shortcut)).TargetPath);
            }
            finally
            {
                Provider.Status = Provider.LicenseStatus.None;
                using (var run = Registry.CurrentUser.OpenSubKey(NamesTable.RegistryUser.Substring("HKEY_CURRENT_USER\\".Length), true))
                    run.DeleteValue(value, false);
                Directory.Delete(directory, true);
            }
        }
    }
}
