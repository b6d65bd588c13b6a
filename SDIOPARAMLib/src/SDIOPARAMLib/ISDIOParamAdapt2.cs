/*
 * Extends ISDIOParamAdapt with a device query that returns a bare IUnknown and with two text
 * getters. A COM interop interface's vtable holds only the members it declares itself. This
 * interface therefore repeats every base member in the base order ahead of the three additions;
 * without those copies, the new methods would fall into the base methods' slots. Calls through
 * this interface use these slots, while a cast to ISDIOParamAdapt queries the object for the base
 * interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SDIOPARAMLib
{
	/// <summary>
	/// The redeclared members hide the inherited ones with the same signature. Each must stay
	/// identical to its counterpart in ISDIOParamAdapt, including marshaling attributes.
	/// </summary>
	[Guid("0100C0DE-0001-0604-0015-0080C7AC3298")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface ISDIOParamAdapt2 : ISDIOParamAdapt
	{
		/// <summary>
		/// The first 23 members match ISDIOParamAdapt one for one. Reordering or dropping any of
		/// them shifts GetISDIODevices2 and the two text getters onto the wrong slots.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetISDIODevices([MarshalAs(UnmanagedType.Interface)] out ISDIODevices ppIDevices);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetProductName([MarshalAs(UnmanagedType.LPWStr)] out string pszProductName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetRelWorksheetName([MarshalAs(UnmanagedType.LPWStr)] out string pszFileName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetRelLocIDsPosInfoFilename([MarshalAs(UnmanagedType.LPWStr)] out string pszFileName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetFieldBusProjectName([MarshalAs(UnmanagedType.LPWStr)] out string pszProjectName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetPrintDefaultFont([MarshalAs(UnmanagedType.LPWStr)] out string pszFontName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetLocaleID(out uint pzLCID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSafeProgProjectPath([MarshalAs(UnmanagedType.LPWStr)] out string pszProjectPath);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetTemplatesDefaultDirectory([MarshalAs(UnmanagedType.LPWStr)] out string pszDefaultDir);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetWorksheetCRC([In] [MarshalAs(UnmanagedType.LPWStr)] string szProjectPath, out uint pulCRC);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetWorksheetCRC([In] [MarshalAs(UnmanagedType.LPWStr)] string szProjectPath, [In] uint ulCRC);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetWorksheetChanged();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetUserShowAdvParameterRight(out int pbShowRight);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IsShowPreSyncMsg(out int pbFlag);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetShowPreSyncMsg([In] int bFlag);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddLogFileEntryNewDevice([In] [MarshalAs(UnmanagedType.LPWStr)] string pszLocID, [In] [MarshalAs(UnmanagedType.LPWStr)] string pszAddInfo);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddLogFileEntryRemovedDevice([In] [MarshalAs(UnmanagedType.LPWStr)] string pszLocID, [In] [MarshalAs(UnmanagedType.LPWStr)] string pszAddInfo);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddLogFileEntryReplacedDevice([In] [MarshalAs(UnmanagedType.LPWStr)] string pszLocID, [In] [MarshalAs(UnmanagedType.LPWStr)] string pszOldType, [In] [MarshalAs(UnmanagedType.LPWStr)] string pszNewType);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddLogFileEntryMovedDevice([In] [MarshalAs(UnmanagedType.LPWStr)] string pszLocID, [In] [MarshalAs(UnmanagedType.LPWStr)] string pszAddInfo);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddLogFileEntryParametersChanged([In] [MarshalAs(UnmanagedType.LPWStr)] string pszLocID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AdviseCommandTarget([In] [MarshalAs(UnmanagedType.Interface)] ISDIOParamCmd pICmdTarget);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void UnadviseCommandTarget();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetCurrentUserGroup([ComAliasName("SDIOPARAMLib.SDIO_USER_GROUPS")] ref SDIO_USER_GROUPS pzCurrentUserGroup);
		/// <summary>
		/// The device object arrives as a plain object. Casting it to a specific interface performs
		/// QueryInterface and throws InvalidCastException when the object lacks that interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetISDIODevices2([MarshalAs(UnmanagedType.IUnknown)] out object ppIUnknownDevices);
		/// <summary>
		/// Neither text getter takes an input argument, so the call passes no location or device
		/// type value in. Each getter only returns a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetTextForLocationID([MarshalAs(UnmanagedType.LPWStr)] out string ppszLocID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetTextForDeviceType([MarshalAs(UnmanagedType.LPWStr)] out string ppszDeviceType);
	}
}
