using System;
using System.Collections.Generic;
using System.IO;
using Jalnolio.Library.Extensions;
using Jalnolio.Library.Windows;

namespace Jalnolio.Example
{
    /// <summary>
    /// The Jalnolio library's calls that KeepUp does not make: registry data keys, the string
    /// extensions and the data folder's params overload and deletion.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Windows always has HKEY_CURRENT_USER\Software; a new Mono registry may not.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software").Dispose();

            using (var key = Registry.CreateDataKey(EnvironmentUsers.Local, "Example", "1.0", "Settings"))
            {
                key.SetValue("Greeting", "Hello");
                Console.WriteLine("CreateDataKey: " + key.Name);
            }
            using (var key = Registry.GetDataKey(EnvironmentUsers.Roaming, false, "Example", "1.0", "Settings"))
                Console.WriteLine("GetDataKey: {0} Greeting={1}", key.Name, key.GetValue("Greeting"));

            // false deletes only the named key; the tree form below removes everything under
            // "Example".
            Registry.DeleteDataKey(EnvironmentUsers.Local, false, "Example", "1.0", "Settings");
            // The check relies on GetDataKey returning null for a key that does not exist.
            Console.WriteLine("DeleteDataKey (single key): Settings gone: " + (Registry.GetDataKey(EnvironmentUsers.Local, false, "Example", "1.0", "Settings") == null));
            Registry.DeleteDataKey(EnvironmentUsers.Local, true, "Example");
            Console.WriteLine("DeleteDataKey (tree): Example gone: " + (Registry.GetDataKey(EnvironmentUsers.Local, false, "Example") == null));

            var replacements = new Dictionary<string, string> { { "{{NAME}}", "KeepUp" }, { "{{VERSION}}", "1.0" } };
            Console.WriteLine("Replacement: " + "{{NAME}} {{VERSION}}".Replacement(replacements));
            Console.WriteLine("ChunkInsert: " + "abcdefghij".ChunkInsert(4, "|"));

            string path = DataPath.GetDataPath(EnvironmentUsers.Local, "Jalnolio", "Example", "Data");
            DataPath.CreateDataDirectory(path);
            Console.WriteLine("GetDataPath (params): {0} exists: {1}", path, DataPath.ExistsDataDirectory(path));
            // Deletes the folder above "Data", so the check below looks at a path whose parent is
            // gone.
            DataPath.DeleteDataDirectory(Path.GetDirectoryName(path));
            Console.WriteLine("DeleteDataDirectory: exists: " + DataPath.ExistsDataDirectory(path));
        }
    }
}
