namespace KeepUp
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using IWshRuntimeLibrary;
    using Jalnolio.Library.Licensing;
    using KeepUp.Library;
    using KeepUp.Properties;
    using Microsoft.Win32;

    /// <summary>
    /// The main window: the startup entries of the locations that NamesTable names, their backup
    /// and reinstallation, and the licence information.
    /// </summary>
    public partial class FormKeepUp : Form
    {
        /// <summary>
        /// The keys are the labels shown in the Location column and written to the backup, and
        /// ReinstallEntries looks them up again, so renaming a label stops older backups from
        /// restoring. The values are full paths starting with the hive name.
        /// </summary>
        private static readonly Dictionary<string, string> RegistryLocations = new Dictionary<string, string>
        {
            { NamesTable.StringRegistryMachine, NamesTable.RegistryMachine },
            { NamesTable.StringRegistryMachine64, NamesTable.RegistryMachine64 },
            { NamesTable.StringRegistryUser, NamesTable.RegistryUser },
        };

        public FormKeepUp()
        {
            InitializeComponent();
            this.Text = Supplier.GetTitle();
            this.Icon = Resources.KeepUp;
        }

        /// <summary>
        /// A method rather than a static field because the folder paths are only set in
        /// FormKeepUp_Load; a dictionary built earlier would keep the values from before.
        /// </summary>
        private static Dictionary<string, string> StartupFolders()
        {
            return new Dictionary<string, string>
            {
                { NamesTable.StringAllUsers, NamesTable.StartupFolderAllUsers },
                { NamesTable.StringUser, NamesTable.StartupFolderUser },
            };
        }

        private void FormKeepUp_Load(object sender, EventArgs e)
        {
            // These must be set before LoadEntries, which reads them through StartupFolders.
            NamesTable.StartupFolderAllUsers = Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup);
            NamesTable.StartupFolderUser = Environment.GetFolderPath(Environment.SpecialFolder.Startup);

            // Before LoadEntries, which shows the licence status and any authorization error.
            Provider.ApplyLicense();
            LoadEntries();

            if (Provider.Status != Provider.LicenseStatus.Licensed)
            {
                MessageBox.Show(this, Resources.PromptTrial, Supplier.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Lists the shortcuts of the startup folders, the values of the registry Run keys and the
        /// licence information.
        /// </summary>
        public void LoadEntries()
        {
            this.listViewStartup.Items.Clear();
            this.listViewRegistry.Items.Clear();

            var shell = new WshShell();
            // A missing folder is skipped, and only .lnk files are listed, so other startup files
            // are neither shown nor backed up.
            foreach (var location in StartupFolders().Where(folder => Directory.Exists(folder.Value)))
            {
                foreach (string file in Directory.GetFiles(location.Value, "*.lnk"))
                {
                    var shortcut = (IWshShortcut)shell.CreateShortcut(file);
                    this.listViewStartup.Items.Add(new ListViewItem(new[] { location.Key, Path.GetFileName(file), shortcut.TargetPath }));
                }
            }

            foreach (var location in RegistryLocations)
            {
                // The part after the first backslash is opened under the hive, so
                // "HKEY_LOCAL_MACHINE\A\B" opens "A\B"; any other hive name is read from
                // CurrentUser.
                string path = location.Value.Substring(location.Value.IndexOf('\\') + 1);
                RegistryKey hive = location.Value.StartsWith("HKEY_LOCAL_MACHINE", StringComparison.Ordinal) ? Registry.LocalMachine : Registry.CurrentUser;
                using (RegistryKey key = hive.OpenSubKey(path))
                {
                    if (key == null)
                    {
                        continue;
                    }

                    foreach (string name in key.GetValueNames())
                    {
                        // Convert.ToString turns a multi-string value into "System.String[]", and
                        // a backup keeps that text.
                        this.listViewRegistry.Items.Add(new ListViewItem(new[] { location.Key, name, Convert.ToString(key.GetValue(name)) }));
                    }
                }
            }

            this.labelInformation.Text = string.Join(Environment.NewLine, Provider.ProductTitle, "Version: " + Provider.ProductVersion, "Status: " + Provider.Status);
            if (Provider.AuthorizationException != null)
            {
                this.labelInformation.Text += Environment.NewLine + "Error: " + Provider.AuthorizationException.Message;
            }
        }

        /// <summary>
        /// Writes every listed entry, with its location, name and value, to the backup file.
        /// </summary>
        public void BackupEntries()
        {
            // Relies on both lists keeping the column order Location, Name, Value; a backup
            // replaces the previous file.
            var entries = this.listViewStartup.Items.Cast<ListViewItem>().Concat(this.listViewRegistry.Items.Cast<ListViewItem>())
                .Select(item => new XElement("Entry", new XAttribute("Location", item.SubItems[0].Text), new XAttribute("Name", item.SubItems[1].Text), new XAttribute("Value", item.SubItems[2].Text)));

            new XDocument(new XElement("Backup", entries)).Save(Supplier.GetBackupFileName());
        }

        /// <summary>
        /// Puts back each entry of the backup that is missing from its location; only a licensed
        /// copy run by an administrator may.
        /// </summary>
        public void ReinstallEntries()
        {
            if (Provider.Status != Provider.LicenseStatus.Licensed)
            {
                MessageBox.Show(this, Resources.PromptTrialAccess, Supplier.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!Supplier.IsAnAdministrator())
            {
                MessageBox.Show(this, Resources.PromptAdminNotElevated, Supplier.GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var folders = StartupFolders();
            // Without a backup file this throws.
            foreach (XElement entry in XDocument.Load(Supplier.GetBackupFileName()).Root.Elements("Entry"))
            {
                string location = (string)entry.Attribute("Location");
                string name = (string)entry.Attribute("Name");
                string value = (string)entry.Attribute("Value");

                if (folders.ContainsKey(location))
                {
                    string folder = folders[location];
                    // An existing shortcut of the same name is left as it is; only missing entries
                    // are added.
                    if (Directory.Exists(folder) && !File.Exists(Path.Combine(folder, name)))
                    {
                        var shortcut = (IWshShortcut)new WshShell().CreateShortcut(Path.Combine(folder, name));
                        shortcut.TargetPath = value;
                        shortcut.Save();
                    }
                }
                else if (RegistryLocations.ContainsKey(location) && Registry.GetValue(RegistryLocations[location], name, null) == null)
                {
                    Registry.SetValue(RegistryLocations[location], name, value);
                }
            }

            LoadEntries();
        }

        private void buttonStartup_Click(object sender, EventArgs e)
        {
            this.panelBox.SelectedPanel = this.superPanelStartup;
        }

        private void buttonRegistry_Click(object sender, EventArgs e)
        {
            this.panelBox.SelectedPanel = this.superPanelRegistry;
        }

        private void buttonInformation_Click(object sender, EventArgs e)
        {
            this.panelBox.SelectedPanel = this.superPanelInformation;
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            LoadEntries();
        }

        private void buttonBackup_Click(object sender, EventArgs e)
        {
            BackupEntries();
        }

        private void buttonReinstall_Click(object sender, EventArgs e)
        {
            ReinstallEntries();
        }
    }
}
