/*
 * Declares a COM interface, reached through IUnknown, whose methods look up descriptions of a
 * parameter by a location ID and a string item ID. Each method fills one out structure of a
 * matching kind: general, enum entry, unsigned or signed range, float, double, bitstream, meta
 * bitstream, or meta bitstream with custom CRC. Every method returns void, so the runtime turns a
 * failing HRESULT from the native object into an exception instead of handing back a status code.
 * The runtime builds the vtable from declaration order, so the methods must stay in the order the
 * native interface lays them out.
 */
namespace SDIOPARAMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID used in QueryInterface, so it must match the native interface
    /// exactly; casting a COM object to this type fails when the object does not answer to that ID.
    /// </summary>
    [ComImport, Guid("0100c0de-0001-0604-0025-0080c7ac3298"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISDIODescription
    {
        /// <summary>
        /// The item ID is marshaled as a pointer to a null-terminated UTF-16 string that lives only
        /// for the call, and a null string reaches the native side as a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetParamDescById([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr), In] string pszItemID, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM")] out SDIODEVICE_PARAM pParamDesc);
        /// <summary>
        /// Gives the number of enum entries for an item; GetEnumEntryDescById below takes an entry
        /// ID for the same location and item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNumOfEnumEntriesById([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr), In] string pszItemID, out uint pNumOfEntries);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetEnumEntryDescById([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr), In] string pszItemID, [In] uint ulEntryID, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_ENUM")] out SDIODEVICE_PARAM_ENUM pParamDesc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRangeDescById([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr), In] string pszItemID, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_URANGE")] out SDIODEVICE_PARAM_URANGE pParamDesc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSignedRangeDescById([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr), In] string pszItemID, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_SRANGE")] out SDIODEVICE_PARAM_SRANGE pParamDesc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFloatDescById([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr), In] string pszItemID, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_FLOAT")] out SDIODEVICE_PARAM_FLOAT pParamDesc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDoubleDescById([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr), In] string pszItemID, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_DOUBLE")] out SDIODEVICE_PARAM_DOUBLE pParamDesc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBitstreamDescById([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr), In] string pszItemID, [ComAliasName("SDIOPARAMLib.SDIODEVICE_BITSTREAM")] out SDIODEVICE_BITSTREAM pParamDesc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMetaBitstreamDescById([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr), In] string pszItemID, [ComAliasName("SDIOPARAMLib.SDIODEVICE_METABITSTREAM")] out SDIODEVICE_METABITSTREAM pParamDesc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMetaBitstreamCustomCrcDescById([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr), In] string pszItemID, [ComAliasName("SDIOPARAMLib.SDIODEVICE_METABITSTREAM_CUSTOM_CRC")] out SDIODEVICE_METABITSTREAM_CUSTOM_CRC pParamDesc);
    }
}
