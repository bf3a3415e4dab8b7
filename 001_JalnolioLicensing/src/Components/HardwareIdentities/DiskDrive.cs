using System;

namespace Jalnolio.Licensing.Components.HardwareIdentities
{
  /// <summary>
  /// Retrieve For HadwareIdentity DiskDrive specific from the Win32_DiskDrive (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394132.aspx).
  /// </summary>
  [Flags]
  public enum DiskDrive
  {
    /// <summary>
    /// No property is chosen, so every property is used to create the hardware identity.
    /// </summary>
    None = 0x0000,

    /// <summary>
    /// The Model property is used to create the hardware identity.
    /// </summary>
    Model = 0x0001,

    /// <summary>
    /// The Signature property is used to create the hardware identity.
    /// </summary>
    Signature = 0x0002,

    /// <summary>
    /// The Size property is used to create the hardware identity.
    /// </summary>
    Size = 0x0004,

    /// <summary>
    /// The SerialNumber property is used to create the hardware identity.
    /// </summary>
    SerialNumber = 0x0008
  }
}
