/*
 * Declares a COM interface, identified by its GUID and based on IUnknown, that extends
 * SDIOPARAMLib.ISDIOValues. It reads, writes and validates values addressed by a location ID plus
 * an item ID, and adds undo and redo per location. Values cross the boundary as VARIANTs.
 * Declaration order fixes the vtable slots, so the members must keep their order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SDIODATALib;

namespace SDIODATALib
{
    [Guid("0100C0DE-0001-0604-0022-0080C7AC3298")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ISDIOValues2 : SDIOPARAMLib.ISDIOValues
    {
        /// <summary>
        /// Item IDs passed in are marshaled as ANSI strings, but UndoEx and RedoEx return theirs as
        /// wide strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetValueByIDEx(uint ulLocationID, [MarshalAs(UnmanagedType.LPStr)] string wszItemId, [MarshalAs(UnmanagedType.Struct)] out object pvValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetValueByIDEx([In] uint ulCookie, [In] uint ulLocationID, [MarshalAs(UnmanagedType.LPStr)][In] string wszItemId, [MarshalAs(UnmanagedType.Struct)][In] object vValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ValidateValue([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPStr)][In] string wszItemId, [MarshalAs(UnmanagedType.Struct)][In] object vValue, [ComAliasName("SDIODATALib.SDIODEVICE_VALIDATE_PARAM_VAL")] out SDIODEVICE_VALIDATE_PARAM_VAL pReason);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void UndoEx([In] uint ulCookie, [In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr)] out string pwszItemID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RedoEx([In] uint ulCookie, [In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr)] out string pwszItemID);

        /// <summary>
        /// The out bool uses the default four-byte BOOL marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CanUndoEx([In] uint ulLocationID, out bool pvbResult);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void CanRedoEx([In] uint ulLocationID, out bool pvbResult);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearUndoRedoStackEx();
    }
}
