/*
 * Wraps a Win32 handle so the runtime closes it with kernel32 CloseHandle on release; zero and
 * minus one count as invalid and are not closed.
 */
namespace KeepUp.Library.UAC_Elevation
{
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Win32.SafeHandles;

    internal class SafeTokenHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr handle);

        private SafeTokenHandle() : base(true) { }

        internal SafeTokenHandle(IntPtr handle) : base(true)
        {
            base.SetHandle(handle);
        }

        protected override bool ReleaseHandle()
        {
            return CloseHandle(handle);
        }
    }
}
