using System;

namespace Jalnolio.Licensing.Components.HardwareIdentities
{
  /// <summary>
  /// Retrieve For HadwareIdentity ComputerSystem specific from the Win32_ComputerSystem (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394071.aspx).
  /// </summary>
  [Flags]
  public enum ComputerSystem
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
    /// The Model property is used to create the hardware identity.
    /// </summary>
    Model = 0x0002
  }
}
