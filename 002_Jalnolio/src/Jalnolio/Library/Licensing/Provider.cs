/*
 * Holds process-wide licensing state in static properties and turns a license file on disk into a
 * status value. Callers set ProductName and ProductVersion, call InstantiateAuthorization, then
 * ApplyLicense, and read Status and AuthorizationException.
 */
namespace Jalnolio.Library.Licensing
{
    using System;
    using System.IO;

    using global::Jalnolio.Licensing;

    public static class Provider
    {
        public static Authorization Authorization { get; set; }

        public static string ProductName { get; set; }

        public static string ProductTitle { get; set; }

        public static string ProductVersion { get; set; }

        public static string Filename { get; set; }

        public static string Path { get; set; }

        public static LicenseStatus Status { get; set; }

        public static Exception AuthorizationException { get; set; }

        static Provider()
        {
            Filename = "License";
            // Path is the current directory as it stood when the class first initialized; later
            // directory changes are ignored unless Path is set again.
            Path = Environment.CurrentDirectory;
            Status = LicenseStatus.None;
            AuthorizationException = null;
            Authorization = null;
        }

        public enum LicenseStatus
        {
            None,
            NotFound,
            Invalid,
            Error,
            Licensed,
        }

        /// <summary>
        /// Creates the authorization instance if none exists yet.
        /// </summary>
        public static void InstantiateAuthorization()
        {
            // A repeat call keeps the first instance, so later changes to ProductName,
            // ProductVersion, Path or Filename do not reach it.
            if (Authorization != null)
            {
                return;
            }

            Authorization = new Authorization(ProductName, ProductVersion, new HardwareIdentification(), new Package(GetPath()));
        }

        public static string GetPath()
        {
            // With the default Filename the result is Path joined with "License", a dot and the
            // package extension.
            return System.IO.Path.Combine(Path, string.Format("{0}.{1}", Filename, Package.FileExtension));
        }

        public static void ApplyLicense()
        {
            // Without an earlier InstantiateAuthorization call, the null Authorization throws
            // inside the try and Status becomes Error.
            if (File.Exists(GetPath()))
            {
                try
                {
                    Certificate certificate = Authorization.Authorize();
                    if (certificate != null)
                    {
                        Status = LicenseStatus.Licensed;
                    }
                    else
                    {
                        Status = LicenseStatus.Invalid;
                    }
                }
                catch (Exception ex)
                {
                    Status = LicenseStatus.Error;
                    AuthorizationException = ex;
                }
            }
            else
            {
                Status = LicenseStatus.NotFound;
            }
        }
    }
}
