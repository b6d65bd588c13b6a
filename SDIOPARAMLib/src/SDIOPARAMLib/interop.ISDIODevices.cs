/*
 * Declares a COM interface that walks device data through count-and-index calls: devices first,
 * then per location ID the groups, the params of a group, and the bitstreams and meta bitstreams.
 * Each count getter sits beside a getter that takes an index and fills one out structure. Range
 * and enum details for a param are fetched by passing an SDIODEVICE_PARAM_PTR rather than indices.
 * Declaration order fixes the vtable slots, and ISDIODevices3 repeats these members in the same
 * order, so the two must change together.
 */
namespace SDIOPARAMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0100c0de-0001-0604-0004-0080c7ac3298")]
    public interface ISDIODevices
    {
        /// <summary>
        /// The device count and device lookup take no location ID, unlike the group and bitstream
        /// calls below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNumOfSafeDevices(out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDevice([In] uint ulDevice, [ComAliasName("SDIOPARAMLib.SDIODEVICE")] out SDIODEVICE pSafeDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNumOfSafeDeviceGroups([In] uint ulLocationID, out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroup([In] uint ulLocationID, [In] uint ulDeviceGroup, [ComAliasName("SDIOPARAMLib.SDIODEVICE_GROUP")] out SDIODEVICE_GROUP pGroup);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNumOfSafeDeviceGroupParams([In] uint ulLocationID, [In] uint ulGroupNum, out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroupParam([In] uint ulLocationID, [In] uint ulGroupNum, [In] uint ulParamNum, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM")] out SDIODEVICE_PARAM pParam);
        /// <summary>
        /// Unlike GetSafeDeviceGroupParam, this call and the two enum calls below pick the param by
        /// an SDIODEVICE_PARAM_PTR value passed in, not by group and param numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroupParamURange([In] uint ulLocationID, [In, ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_URANGE")] out SDIODEVICE_PARAM_URANGE pRange);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNumOfSafeDeviceGroupParamEnums([In] uint ulLocationID, [In, ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroupParamEnum([In] uint ulLocationID, [In, ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [In] uint ulEnumNum, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_ENUM")] out SDIODEVICE_PARAM_ENUM pEntry);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNumOfSafeDeviceBitstreams([In] uint ulLocationID, out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceBitstream([In] uint ulLocationID, [In] uint ulBitStreamNum, [ComAliasName("SDIOPARAMLib.SDIODEVICE_BITSTREAM")] out SDIODEVICE_BITSTREAM pBitStream);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetNumOfSafeDeviceMetaBitstreams([In] uint ulLocationID, out uint pulNum);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceMetaBitstream([In] uint ulLocationID, [In] uint ulBitStreamNum, [ComAliasName("SDIOPARAMLib.SDIODEVICE_METABITSTREAM")] out SDIODEVICE_METABITSTREAM pMetaBitStream);
        /// <summary>
        /// Returns a start value and a count together; the same signature appears again in
        /// ISDIODevices2 and ISDIODevices3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetLocationIDRange(out uint pulStart, out uint pulNum);
    }
}
