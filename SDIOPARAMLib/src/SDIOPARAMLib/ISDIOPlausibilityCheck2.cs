/*
 * Extends ISDIOPlausibilityCheck with GetPlausiCheckKey, which returns a wide-string key.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL interface "ISDIOPlausibilityCheck2".
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-0016-0080C7AC3298")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISDIOPlausibilityCheck2 : ISDIOPlausibilityCheck
	{
		/// <summary>
		/// COM interop does not carry base-interface vtable slots into a derived interface, so the
		/// five base methods are declared again here, in the base order, ahead of the new method.
		/// Dropping or reordering them would move GetPlausiCheckKey into the wrong slot.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Initialize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISDIOValues pISDIOData);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void PreCheck();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DoCheck(out int pbCheckResult);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void PostCheck();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetErrorInfo(out T_SDIO_ERROR_INFO pzError);

		/// <summary>
		/// The marshaller copies the returned native string into a managed string and frees the
		/// native buffer with CoTaskMemFree.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetPlausiCheckKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pszPlausiCheckKey);
	}
}
