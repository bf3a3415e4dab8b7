using System;

namespace Jalnolio.Licensing.Components.HardwareIdentities
{
  /// <summary>
  /// Retrieve For HadwareIdentity BaseBoard specific from the Win32_BaseBoard (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394072.aspx).
  /// </summary>
  [Flags]
  public enum BaseBoard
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
    /// The SerialNumber property is used to create the hardware identity.
    /// </summary>
    SerialNumber = 0x0002,

    /// <summary>
    /// The Product property is used to create the hardware identity.
    /// </summary>
    Product = 0x0004,
  }
}
