using System;

namespace Jalnolio.Licensing.Components
{
  /// <summary>
  /// Defines the type of the hardware that is used to create a user specific hardware identification string.
  /// </summary>
  [Flags]
  public enum Hardware
  {
    /// <summary>
    /// Retrieve data from the Win32_Processor (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394373.aspx).
    /// </summary>
    Processor = 0x0001,

    /// <summary>
    /// Retrieve data from the Win32_BIOS (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394077.aspx).
    /// </summary>
    BIOS = 0x0002,

    /// <summary>
    /// Retrieve data from the Win32_BaseBoard (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394072.aspx).
    /// </summary>
    BaseBoard = 0x0004,

    /// <summary>
    /// Retrieve data from the Win32_DiskDrive (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394132.aspx).
    /// </summary>
    DiskDrive = 0x0008,

    /// <summary>
    /// Retrieve data from the Win32_ComputerSystem (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394071.aspx).
    /// </summary>
    ComputerSystem = 0x0010,

    /// <summary>
    /// Retrieve data from the Win32_ComputerSystemProduct (https://msdn.microsoft.com/de-de/library/windows/desktop/aa394102.aspx).
    /// </summary>
    ComputerSystemProduct = 0x0020,

    /// <summary>
    /// Retrieve data from all supported sources.
    /// </summary>
    All = Int32.MaxValue
  }
}
