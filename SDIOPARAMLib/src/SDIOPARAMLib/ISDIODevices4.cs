/*
 * Exposes read-only queries over a device catalogue held by a COM object, alongside ISDIODevices3
 * and ISDIODevices. Most lists come as count and item pairs: a GetNumOf method reports how many
 * entries exist, and a matching getter takes a number and fills a struct through an out parameter.
 * Group, bitstream and parameter queries are keyed by a location identifier. The parameter-detail
 * methods take an SDIODEVICE_PARAM_PTR value instead of index numbers. Every method returns void,
 * so a failing native result code is raised as an exception rather than handed back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SDIOPARAMLib
{
	/// <summary>
	/// The runtime calls these members by vtable slot in the order they are declared here.
	/// Inserting, removing or reordering a member therefore sends every later call to the wrong
	/// native method.
	/// </summary>
	[ComImport]
	[Guid("0100C0DE-0001-0604-0024-0080C7AC3298")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISDIODevices4 : ISDIODevices3, ISDIODevices
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetNumOfSafeDevices(out uint pulNum);
		/// <summary>
		/// The marshaler builds SDIODEVICE from native memory, so the struct's field layout must
		/// match the native one exactly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDevice([In] uint ulDevice, [ComAliasName("SDIOPARAMLib.SDIODEVICE")] out SDIODEVICE pSafeDevice);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetNumOfSafeDeviceGroups([In] uint ulLocationID, out uint pulNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceGroup([In] uint ulLocationID, [In] uint ulDeviceGroup, [ComAliasName("SDIOPARAMLib.SDIODEVICE_GROUP")] out SDIODEVICE_GROUP pGroup);
		/// <summary>
		/// Takes both the location and the group number. GetNumOfSafeDeviceGroupParams needs the
		/// same pair to report its count.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetNumOfSafeDeviceGroupParams([In] uint ulLocationID, [In] uint ulGroupNum, out uint pulNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceGroupParam([In] uint ulLocationID, [In] uint ulGroupNum, [In] uint ulParamNum, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM")] out SDIODEVICE_PARAM pParam);
		/// <summary>
		/// The URange, SRange, Float and Double getters take the same two inputs and differ only in
		/// the struct type they fill.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceGroupParamURange([In] uint ulLocationID, [In] [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_URANGE")] out SDIODEVICE_PARAM_URANGE pRange);
		/// <summary>
		/// Enum entries are counted and fetched against a parameter value passed in by value, not
		/// against a location, group and parameter number triple.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetNumOfSafeDeviceGroupParamEnums([In] uint ulLocationID, [In] [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, out uint pulNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceGroupParamEnum([In] uint ulLocationID, [In] [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [In] uint ulEnumNum, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_ENUM")] out SDIODEVICE_PARAM_ENUM pEntry);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetNumOfSafeDeviceBitstreams([In] uint ulLocationID, out uint pulNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceBitstream([In] uint ulLocationID, [In] uint ulBitStreamNum, [ComAliasName("SDIOPARAMLib.SDIODEVICE_BITSTREAM")] out SDIODEVICE_BITSTREAM pBitStream);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetNumOfSafeDeviceMetaBitstreams([In] uint ulLocationID, out uint pulNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceMetaBitstream([In] uint ulLocationID, [In] uint ulBitStreamNum, [ComAliasName("SDIOPARAMLib.SDIODEVICE_METABITSTREAM")] out SDIODEVICE_METABITSTREAM pMetaBitStream);
		/// <summary>
		/// Fills both out parameters in one call, so the two values are read together rather than
		/// through a count and item pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetLocationIDRange(out uint pulStart, out uint pulNum);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceGroupParamSRange([In] uint ulLocationID, [In] [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_SRANGE")] out SDIODEVICE_PARAM_SRANGE pRange);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceGroupParamFloat([In] uint ulLocationID, [In] [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_FLOAT")] out SDIODEVICE_PARAM_FLOAT pRange);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceGroupParamDouble([In] uint ulLocationID, [In] [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_DOUBLE")] out SDIODEVICE_PARAM_DOUBLE pRange);
		/// <summary>
		/// GetNumOfSafeDeviceMetaBitstreamCustomCRC is declared after this getter, so it occupies
		/// the next slot. Declaration order, not the logical pairing, fixes the slot layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceMetaBitstreamCustomCRC([In] uint ulLocationID, [In] uint ulBitStreamNum, [ComAliasName("SDIOPARAMLib.SDIODEVICE_METABITSTREAM_CUSTOM_CRC")] out SDIODEVICE_METABITSTREAM_CUSTOM_CRC pCustomCRC);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetNumOfSafeDeviceMetaBitstreamCustomCRC([In] uint ulLocationID, out uint pulNum);
		/// <summary>
		/// These three lookups take a parameter value rather than a bitstream number. They fill the
		/// same struct types as GetSafeDeviceBitstream, GetSafeDeviceMetaBitstream and
		/// GetSafeDeviceMetaBitstreamCustomCRC.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceGroupBitstream([In] uint ulLocationID, [In] [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_BITSTREAM")] out SDIODEVICE_BITSTREAM pBitstreamDesc);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceGroupMetaBitstream([In] uint ulLocationID, [In] [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_METABITSTREAM")] out SDIODEVICE_METABITSTREAM pBitstreamDesc);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeDeviceGroupMetaBitstreamCustomCRC([In] uint ulLocationID, [In] [ComAliasName("SDIOPARAMLib.SDIODEVICE_PARAM_PTR")] SDIODEVICE_PARAM_PTR zParam, [ComAliasName("SDIOPARAMLib.SDIODEVICE_METABITSTREAM_CUSTOM_CRC")] out SDIODEVICE_METABITSTREAM_CUSTOM_CRC pBitstreamDesc);
	}
}
