using System;

namespace Jalnolio.Licensing.Components.HardwareIdentities
{
  /// <summary>
  /// Retrieve For HadwareIdentity ComputerSystemProduct specific from the Win32_ComputerSystemProduct (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394102.aspx).
  /// </summary>
  [Flags]
  public enum ComputerSystemProduct
  {
    /// <summary>
    /// No property is chosen, so every property is used to create the hardware identity.
    /// </summary>
    None = 0x0000,

    /// <summary>
    /// The Name property is used to create the hardware identity.
    /// </summary>
    Name = 0x0001,

    /// <summary>
    /// The Vendor property is used to create the hardware identity.
    /// </summary>
    Vendor = 0x0002,

    /// <summary>
    /// The IdentifyingNumber property is used to create the hardware identity.
    /// </summary>
    IdentifyingNumber = 0x0004,

    /// <summary>
    /// The UUID property is used to create the hardware identity.
    /// </summary>
    UUID = 0x0008,

    /// <summary>
    /// The Version property is used to create the hardware identity.
    /// </summary>
    Version = 0x0010
  }
}
