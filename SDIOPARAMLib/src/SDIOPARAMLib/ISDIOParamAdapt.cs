/*
 * Gives access to host settings, project paths, log entries and a device interface through one COM
 * object. Strings come back as UTF-16 out parameters and flags as ints, and a command target can
 * be registered and removed. Every method returns void, so a failing native result is raised as an
 * exception instead of being returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SDIOPARAMLib
{
	/// <summary>
	/// Slot order follows declaration order. ISDIOParamAdapt2 repeats these members in the same
	/// order, so any change here must be mirrored there.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0100C0DE-0001-0604-000E-0080C7AC3298")]
	[ComImport]
	public interface ISDIOParamAdapt
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetISDIODevices([MarshalAs(UnmanagedType.Interface)] out ISDIODevices ppIDevices);
		/// <summary>
		/// For each out string on this interface, the marshaler copies the returned UTF-16 text
		/// into a managed string and releases the native buffer with CoTaskMemFree. The native side
		/// must therefore allocate that buffer with the COM task allocator.
		/// </summary>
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
		/// <summary>
		/// AdviseCommandTarget receives the target interface, while UnadviseCommandTarget takes no
		/// argument, so removal cannot name which target to drop.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AdviseCommandTarget([In] [MarshalAs(UnmanagedType.Interface)] ISDIOParamCmd pICmdTarget);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void UnadviseCommandTarget();
		/// <summary>
		/// The group value is passed by ref, so it is marshaled in both directions, and the
		/// caller's variable must be assigned before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetCurrentUserGroup([ComAliasName("SDIOPARAMLib.SDIO_USER_GROUPS")] ref SDIO_USER_GROUPS pzCurrentUserGroup);
	}
}
