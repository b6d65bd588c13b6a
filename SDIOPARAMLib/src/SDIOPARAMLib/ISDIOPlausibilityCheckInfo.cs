/*
 * Declares one query: for a location ID, the native object returns two wide strings, a ProgId and
 * a key, both through out parameters.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL interface "ISDIOPlausibilityCheckInfo".
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-0017-0080C7AC3298")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISDIOPlausibilityCheckInfo
	{
		/// <summary>
		/// Both strings are filled in one call, and a failing HRESULT is raised as an exception
		/// before either out value reaches the caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetPlausiCheckInformation([System.Runtime.InteropServices.In] uint ulLocationID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pszPlausiCheckProgId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pszPlausiCheckKey);
	}
}
