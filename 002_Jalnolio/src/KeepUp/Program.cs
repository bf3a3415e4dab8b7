/*
 * Prepares the application at startup. It resolves a local and a machine-wide data path from the
 * product title and creates either directory if it is missing. On first run it copies a Backup.xml
 * file from the startup folder to the backup file location. It then sets the licensing provider's
 * product values and points its path at the machine-wide folder before calling
 * InstantiateAuthorization, and finally runs the main form.
 */
using KeepUp.Library;
using KeepUp.Properties;
using System;
using System.IO;
using System.Windows.Forms;

namespace KeepUp
{
    static class Program
    {
        /// <summary>
        /// Both paths are set once in Main and read elsewhere through these getters.
        /// </summary>
        public static string DataPath { get; private set; }
        public static string DataPathCommon { get; private set; }

        [STAThread]
        static void Main()
        {
            DataPath = Jalnolio.Library.Windows.DataPath.GetDataPath(Jalnolio.Library.Windows.EnvironmentUsers.Local, Supplier.GetTitle());
            DataPathCommon = Jalnolio.Library.Windows.DataPath.GetDataPath(Jalnolio.Library.Windows.EnvironmentUsers.Common, Supplier.GetTitle());

            //Checking if already exists the application data path.
            if (!Jalnolio.Library.Windows.DataPath.ExistsDataDirectory(DataPath))
            {
                Jalnolio.Library.Windows.DataPath.CreateDataDirectory(DataPath);
            }
            if(!Jalnolio.Library.Windows.DataPath.ExistsDataDirectory(DataPathCommon))
            {
                Jalnolio.Library.Windows.DataPath.CreateDataDirectory(DataPathCommon);
            }
            // Copying only when the file is absent keeps an existing backup, since File.Copy
            // without overwrite throws on an existing target.
            if (!File.Exists(Supplier.GetBackupFileName()))
            {
                File.Copy(Path.Combine(Application.StartupPath, "Backup.xml"), Supplier.GetBackupFileName());
            }

            //Setting the licensing provider application.
            Jalnolio.Library.Licensing.Provider.ProductName = Resources.ProductName;
            Jalnolio.Library.Licensing.Provider.ProductTitle = Application.ProductName;
            Jalnolio.Library.Licensing.Provider.ProductVersion = Application.ProductVersion;
            Jalnolio.Library.Licensing.Provider.Path = DataPathCommon;
            Jalnolio.Library.Licensing.Provider.InstantiateAuthorization();

            //Providing Windows form application's running.
            Application.EnableVisualStyles();
            // Must run before the first window is created, otherwise it throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes.
            Application.Run(new FormKeepUp());
        }
    }
}
