namespace SDIOPARAMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Without InterfaceIsIUnknown, the runtime would expect IDispatch slots ahead of these
    /// methods.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0100c0de-0001-0604-0013-0080c7ac3298")]
    public interface ISDIODevDescVersion
    {
        /// <summary>
        /// Both version values are passed by reference, so the caller must initialise them before
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDevDescVersion(uint ulLocationID, ref uint pulMajorVersion, ref uint pulMinorVersion);
    }
}
