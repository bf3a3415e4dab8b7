using System;

namespace Jalnolio.Licensing.Components.HardwareIdentities
{
  /// <summary>
  /// Retrieve For HadwareIdentity BIOS specific from the Win32_BIOS (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394077.aspx).
  /// </summary>
  [Flags]
  public enum BIOS
  {
    /// <summary>
    /// No property is chosen, so every property is used to create the hardware identity.
    /// </summary>
    None = 0x0000,

    /// <summary>
    /// The Manufacturer property is used to create the hardware identity.
    /// </summary>
    Manufacturer = 0x0001,

    /// <summary>
    /// The SMBIOSBIOSVersion property is used to create the hardware identity.
    /// </summary>
    SMBIOSBIOSVersion = 0x0002,

    /// <summary>
    /// The SerialNumber property is used to create the hardware identity.
    /// </summary>
    SerialNumber = 0x0004,

    /// <summary>
    /// The ReleaseDate property is used to create the hardware identity.
    /// </summary>
    ReleaseDate = 0x0008,

    /// <summary>
    /// The Version property is used to create the hardware identity.
    /// </summary>
    Version = 0x0010
  }
}
