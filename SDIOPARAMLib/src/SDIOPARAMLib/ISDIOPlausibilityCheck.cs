/*
 * Declares a COM check interface. Initialize hands over an ISDIOValues source; PreCheck and
 * PostCheck take no arguments; DoCheck returns an int result; and GetErrorInfo fills a
 * T_SDIO_ERROR_INFO struct.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL interface "ISDIOPlausibilityCheck".
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-000A-0080C7AC3298")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.ComImport]
	public interface ISDIOPlausibilityCheck
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Initialize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISDIOValues pISDIOData);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void PreCheck();

		/// <summary>
		/// pbCheckResult comes back as a raw int, with no bool conversion applied by the wrapper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DoCheck(out int pbCheckResult);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void PostCheck();

		/// <summary>
		/// The error struct is copied out by value into the caller's variable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetErrorInfo(out T_SDIO_ERROR_INFO pzError);
	}
}
