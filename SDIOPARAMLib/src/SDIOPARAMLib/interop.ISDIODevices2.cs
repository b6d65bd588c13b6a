/*
 * Declares a COM interface that hands back whole lists at once instead of one item per call. Each
 * list method writes into caller-given memory through an IntPtr and reports the item count in an
 * out uint. The IntPtr is passed by value, so the runtime copies only the address and marshals
 * none of the items; the caller has to provide the memory and read the native layout itself.
 * ComConversionLoss marks that the type library import could not express these parameters fully in
 * managed types.
 */
namespace SDIOPARAMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComConversionLoss, ComImport, Guid("0100c0de-0001-0604-0014-0080c7ac3298"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISDIODevices2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDevices([Out, ComAliasName("SDIOPARAMLib.SDIODEVICE")] IntPtr ppSafeDevices, out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroups([In] uint ulLocationID, [Out, ComAliasName("SDIOPARAMLib.SDIODEVICE_GROUP")] IntPtr ppGroups, out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroupParams([In] uint ulLocationID, [In] uint ulGroupNum, [Out, ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM")] IntPtr ppParams, out uint pulNum);
        /// <summary>
        /// The range still comes back as one marshaled struct, not through an IntPtr.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroupParamURange([In] uint ulDeviceID, [In, ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_URANGE")] out SDIODEVICE_PARAM_URANGE ppRange);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroupParamEnum([In] uint ulLocationID, [In, ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [Out, ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_ENUM")] IntPtr ppEntries, out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceBitstreams([In] uint ulLocationID, [Out, ComAliasName("SDIOPARAMLib.SDIODEVICE_BITSTREAM")] IntPtr ppBitStreams, out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceMetaBitstreams([In] uint ulLocationID, [Out, ComAliasName("SDIOPARAMLib.SDIODEVICE_METABITSTREAM")] IntPtr ppMetaBitStreams, out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetLocationIDRange(out uint pulStart, out uint pulNum);
    }
}
