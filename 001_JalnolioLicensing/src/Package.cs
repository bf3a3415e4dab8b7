using System;
using System.IO;
using System.Collections.Generic;

using Jalnolio.Licensing.Components;
using Jalnolio.Licensing.Library;
using Jalnolio.Licensing.Library.Extensions;
using Jalnolio.Licensing.Properties;

namespace Jalnolio.Licensing
{
  /// <summary>
  /// Represents a file that contains licensing data.
  /// </summary>
  public class Package
  {
    #region Fields

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="Jalnolio.Licensing.Package" /> class.
    /// </summary>
    /// <param name="directory">The directory where the licensing package is stored.</param>
    /// <param name="filename">The filename of the licensing package.</param>
    /// <exception name="System.ArgumentException">Thrown if any of the input parameters is not valid.</exception>
    /// <exception name="System.Exception">Thrown if the default file extension is not valid.</exception>
    public Package(string directory, string filename)
    {
      //Validate
      if (String.IsNullOrWhiteSpace(directory)) throw new ArgumentException(Resources.Error_Package_ArgumentDirectoryEmpty, "directory");
      if (String.IsNullOrWhiteSpace(filename)) throw new ArgumentException(Resources.Error_Package_ArgumentFileNameEmpty, "filename");
      // FileExtension is a public settable static, so it can be emptied after the static
      // constructor runs. It is checked here on every construction.
      if (String.IsNullOrWhiteSpace(Package.FileExtension)) throw new Exception(Resources.Error_Package_FileExtensionEmpty);

      //Initialize
      this.File = new FileInfo(Path.Combine(directory, filename + "." + Package.FileExtension));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Jalnolio.Licensing.Package" /> class.
    /// </summary>
    /// <param name="filepath">The filepath of the licensing package.</param>
    /// <exception name="System.ArgumentException">Thrown if any of the input parameters is not valid.</exception>
    public Package(string filepath)
    {
      //Validate
      if (String.IsNullOrWhiteSpace(filepath)) throw new ArgumentException(Resources.Error_Package_ArgumentFilePathEmpty, "filepath");

      //Initialize
      this.File = new FileInfo(filepath);
    }

    /// <summary>
    /// Initializes the default file extension of licensing packages.
    /// </summary>
    static Package()
    {
      // With this default, the directory and filename constructor turns "client" into
      // "client.alic".
      Package.FileExtension = "alic";
    }

    #endregion

    #region Properties

    /// <summary>
    /// Changing this affects only packages built afterwards with the directory and filename
    /// constructor. The filepath constructor uses the path as given.
    /// </summary>
    public static string FileExtension { get; set; }
    public FileInfo File { get; private set; }

    #endregion

    #region Methods

    internal void Write(Container container)
    {
      //Validate
      if (container == null) throw new ArgumentNullException("container", Resources.Error_Package_NullContainer);

      //Replacement
      var replacements = new Dictionary<string, string>();
      // Line breaks, tabs and spaces are removed from both values before storing. Read therefore
      // returns the stripped text, not the exact original.
      replacements.Add("\r\n", String.Empty);
      replacements.Add("\t", String.Empty);
      replacements.Add(" ", String.Empty);

      //Initialize
      var dict = new Dictionary<string, string>();
      dict.Add("LicenseDemand", container.LicenseDemand.Replacement(replacements));
      dict.Add("License", container.License.Replacement(replacements));

      //Compress and write
      bool written = false;
      // FileMode.Create overwrites an existing package. The GZip stream must be disposed before
      // the file stream so that the compressed trailer is flushed. The nested using blocks dispose
      // in that order.
      using (var fileStream = this.File.Open(FileMode.Create, FileAccess.Write))
      using (var compressstream = new System.IO.Compression.GZipStream(fileStream, System.IO.Compression.CompressionMode.Compress))
      {
        // ASCII turns any non-ASCII character into '?', so such text is changed on disk. Reading
        // back with the StreamReader's default UTF-8 decodes ASCII bytes unchanged.
        var data = System.Text.Encoding.ASCII.GetBytes(dict.ToINI());
        compressstream.Write(data, 0, data.Length);
        written = true;
      }
      if (!written) throw new Exception(Resources.Error_Package_Write);
    }

    internal Container Read()
    {
      //Validate and initialize
      if (!this.File.Exists) throw new FileNotFoundException(Resources.Error_Package_FileNotFound);

      //Read
      Dictionary<string, string> dict = null;
      bool read = false;
      using (var compressedFileStream = this.File.OpenRead())
      using (var fileStream = new System.IO.Compression.GZipStream(compressedFileStream, System.IO.Compression.CompressionMode.Decompress))
      using (var sr = new StreamReader(fileStream))
      {
        // The whole package is decompressed into memory at once.
        dict = sr.ReadToEnd().FromINI();
        read = true;
      }

      //Parse
      if (!read || dict == null) throw new Exception(Resources.Error_Package_Read);
      // Throws KeyNotFoundException if the decompressed data lacks either key. The key names must
      // match those written in Write.
      return new Container(dict["LicenseDemand"], dict["License"]);
    }

    #endregion
  }
}
