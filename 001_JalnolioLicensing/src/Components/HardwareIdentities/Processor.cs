using System;

namespace Jalnolio.Licensing.Components.HardwareIdentities
{
  /// <summary>
  /// Retrieve For HadwareIdentity Processor specific from the Win32_Processor (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394373.aspx).
  /// </summary>
  [Flags]
  public enum Processor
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
    /// The Name property is used to create the hardware identity.
    /// </summary>
    Name = 0x0002,

    /// <summary>
    /// The ProcessorId property is used to create the hardware identity.
    /// </summary>
    ProcessorId = 0x0004,

    /// <summary>
    /// The MaxClockSpeed property is used to create the hardware identity.
    /// </summary>
    MaxClockSpeed = 0x0008
  }
}
