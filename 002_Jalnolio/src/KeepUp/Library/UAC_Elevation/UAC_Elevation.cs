using System;

namespace KeepUp.Library.UAC_Elevation
{
    internal enum TOKEN_ELEVATION_TYPE
    {
        /// <summary>
        /// The numbering starts at 1 and the later members follow in order, so the order must not
        /// change.
        /// </summary>
        TokenElevationTypeDefault = 1,
        TokenElevationTypeFull,
        TokenElevationTypeLimited
    }

    internal enum SECURITY_IMPERSONATION_LEVEL
    {
        SecurityAnonymous,
        SecurityIdentification,
        SecurityImpersonation,
        SecurityDelegation
    }

    /// <summary>
    /// The field order is the memory layout, so it must not be reordered.
    /// </summary>
    internal struct SID_AND_ATTRIBUTES
    {
        public IntPtr Sid;
        public uint Attributes;
    }

    internal struct TOKEN_ELEVATION
    {
        /// <summary>
        /// Nonzero means elevated.
        /// </summary>
        public int TokenIsElevated;
    }

    internal struct TOKEN_MANDATORY_LABEL
    {
        public SID_AND_ATTRIBUTES Label;
    }
}
