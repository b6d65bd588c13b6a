/*
 * Extends ISDIODevices with lookups for the signed range, float and double details of a param,
 * each taking a location ID and an SDIODEVICE_PARAM_PTR and filling one out structure. The base
 * members are declared again because COM interop builds a derived interface's vtable only from its
 * own declarations. Leaving them out would shift the three new methods into the base slots and
 * call the wrong native functions. The repeated signatures must match ISDIODevices in order and
 * types, and they hide the base members, so calls through an ISDIODevices3 reference bind to these
 * slots.
 */
namespace SDIOPARAMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Casting to this type queries for this Guid, so the object must answer to it separately from
    /// the base interface's Guid.
    /// </summary>
    [ComImport, Guid("0100c0de-0001-0604-0020-0080c7ac3298"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISDIODevices3 : ISDIODevices
    {
        /// <summary>
        /// From here through GetLocationIDRange the slots repeat ISDIODevices one for one;
        /// inserting or reordering any of them moves every later slot.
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
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetLocationIDRange(out uint pulStart, out uint pulNum);
        /// <summary>
        /// New slots start here, after all inherited ones; further additions belong after
        /// GetSafeDeviceGroupParamDouble so that existing slots stay fixed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroupParamSRange([In] uint ulLocationID, [In, ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_SRANGE")] out SDIODEVICE_PARAM_SRANGE pRange);
        /// <summary>
        /// The float and double calls reuse the out name pRange from the range method, but each
        /// fills its own struct type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroupParamFloat([In] uint ulLocationID, [In, ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_FLOAT")] out SDIODEVICE_PARAM_FLOAT pRange);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSafeDeviceGroupParamDouble([In] uint ulLocationID, [In, ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_DOUBLE")] out SDIODEVICE_PARAM_DOUBLE pRange);
    }
}
