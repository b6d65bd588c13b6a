/*
 * Declares a standalone check interface that derives from neither earlier check interface.
 * Initialize also takes a location ID, and every step from Initialize to PostCheck carries a
 * pszRunningKey string both in and out. GetPlausiCheckKey comes before GetErrorInfo, the reverse
 * of ISDIOPlausibilityCheck2, so its vtable layout differs.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL interface "ISDIOPlausibilityCheck3".
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-0027-0080C7AC3298")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISDIOPlausibilityCheck3
	{
		/// <summary>
		/// pszRunningKey is an [In, Out] ref parameter: the current managed string is sent to the
		/// native side, and the variable is replaced by the string that comes back. A caller can
		/// therefore hand the value from one step to the next.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Initialize([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISDIOValues pISDIOData, [System.Runtime.InteropServices.In] uint ulLocationID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr), System.Runtime.InteropServices.Out] ref string pszRunningKey);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void PreCheck([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr), System.Runtime.InteropServices.Out] ref string pszRunningKey);

		/// <summary>
		/// Here the result flag comes first and the running key second; in the other steps the key
		/// is the only argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DoCheck(out int pbCheckResult, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr), System.Runtime.InteropServices.Out] ref string pszRunningKey);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void PostCheck([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr), System.Runtime.InteropServices.Out] ref string pszRunningKey);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetPlausiCheckKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pszPlausiCheckKey);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetErrorInfo(out T_SDIO_ERROR_INFO pzError);
	}
}
