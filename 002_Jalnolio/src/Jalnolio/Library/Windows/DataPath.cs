/*
 * Builds application data paths under the machine-wide, local or roaming application data folder,
 * and checks, creates and deletes directories there. Both GetDataPath overloads turn an
 * EnvironmentUsers value into a special folder through RetrieveEnvironmentUser, then join the
 * remaining segments with Path.Combine. The exists, create and delete methods all lock the same
 * private object, so within one process none of them overlaps another.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Jalnolio.Library.Windows
{
    /// <summary>
    /// DataPath's utilities for software data paths.
    /// </summary>
    public static class DataPath
    {
        /// <summary>
        /// Appended as a folder level only when GetDataPath is called with useCompany set to true.
        /// </summary>
        private const string COMPANY = "Jalnolio";
        /// <summary>
        /// The single lock shared by ExistsDataDirectory, CreateDataDirectory and
        /// DeleteDataDirectory; it is assigned once, in the static constructor.
        /// </summary>
        private static object objectInternalSynchronous;

        static DataPath()
        {
            objectInternalSynchronous = new object();
        }

        /// <summary>
        /// Retrieves the environment user path of a Windows common path.
        /// </summary>
        /// <param name="users">Users.</param>
        /// <returns></returns>
        private static string RetrieveEnvironmentUser(EnvironmentUsers users)
        {
            // An enum value outside the three cases leaves this empty, and Path.Combine skips
            // empty segments, so GetDataPath would then return a path relative to the current
            // directory.
            string result = string.Empty;
            switch (users)
            {
                case EnvironmentUsers.Common: result = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);break;
                case EnvironmentUsers.Local:result = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);break;
                case EnvironmentUsers.Roaming:result = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);break;
            }

            return result;
        }

        /// <summary>
        /// Retrieves the software data path.
        /// </summary>
        /// <param name="users">The environment users.</param>
        /// <returns></returns>
        public static string GetDataPath(EnvironmentUsers users, bool useCompany, string productName, string productVersion = "", string additionalDirectory = "")
        {
            var paths = new List<string>();

            paths.Add(RetrieveEnvironmentUser(users));
            if(useCompany)
            {
                paths.Add(COMPANY);
            }
            // Added without a check: a null productName makes Path.Combine throw
            // ArgumentNullException, while blank version and directory values below are simply
            // skipped.
            paths.Add(productName);
            if(!string.IsNullOrWhiteSpace(productVersion))
            {
                paths.Add(productVersion);
            }
            if(!string.IsNullOrWhiteSpace(additionalDirectory))
            {
                paths.Add(additionalDirectory);
            }

            // Example: Local, true, "KeepUp", "1.0" gives
            // LocalApplicationData\Jalnolio\KeepUp\1.0.
            return Path.Combine(paths.ToArray());
        }

        /// <summary>
        /// Adds no company folder; the caller's segments follow the root in the order given.
        /// </summary>
        public static string GetDataPath(EnvironmentUsers users, params string[] paths)
        {
            // Slot 0 holds the root and the caller's segments shift by one, so ("A", "B") becomes
            // [root, "A", "B"], an array of length 3.
            string[] newPaths = new string[1 + paths.Length];
            newPaths.SetValue(RetrieveEnvironmentUser(users), 0);
            Array.Copy(paths, 0, newPaths, 1, paths.Length);
            return Path.Combine(newPaths);
        }

        /// <summary>
        /// Checks if already exists this data path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool ExistsDataDirectory(string path)
        {
            bool ticket = false;
            bool result;

            try
            {
                // Enter sets ticket to true only once the lock is actually held, so the finally
                // block exits only a lock this call took.
                System.Threading.Monitor.Enter(objectInternalSynchronous, ref ticket);
                result = Directory.Exists(path);
            }
            finally
            {
                if (ticket)
                {
                    System.Threading.Monitor.Exit(objectInternalSynchronous);
                }
            }

            return result;
        }

        /// <summary>
        /// Creates this application data path on Windows application data directory.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public static DirectoryInfo CreateDataDirectory(string path)
        {
            DirectoryInfo result = null;
            bool ticket = false;

            try
            {
                System.Threading.Monitor.Enter(objectInternalSynchronous, ref ticket);
                // Also creates any missing parent folders, and returns the directory without error
                // if it already exists.
                result = Directory.CreateDirectory(path);
            }
            finally
            {
                if (ticket)
                {
                    System.Threading.Monitor.Exit(objectInternalSynchronous);
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes this application data path on Windows application data directory.
        /// </summary>
        /// <param name="path">The path.</param>
        public static void DeleteDataDirectory(string path)
        {
            bool ticket = false;

            try
            {
                System.Threading.Monitor.Enter(objectInternalSynchronous, ref ticket);
                // Recursive delete removes all files and subfolders; a missing path throws
                // DirectoryNotFoundException.
                Directory.Delete(path, true);
            }
            finally
            {
                if (ticket)
                {
                    System.Threading.Monitor.Exit(objectInternalSynchronous);
                }
            }
        }
    }
}
