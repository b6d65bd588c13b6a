/*
 * Declares property lookups keyed by SDIO_PROPERTY, each in a string form and a uint form. The
 * GetSafeDevice variants also take a location ID; the plain GetProperty variants take none.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL interface "ISDIOProperty".
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-0026-0080C7AC3298")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISDIOProperty
	{
		/// <summary>
		/// String results arrive as wide strings that the marshaller copies into managed strings
		/// and then frees natively.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetSafeDevicePropertyString([System.Runtime.InteropServices.In] uint ulLocationID, [System.Runtime.InteropServices.In] SDIO_PROPERTY zPropID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pszProp);

		/// <summary>
		/// The uint result is copied straight into the out variable with no conversion.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetSafeDevicePropertyUlong([System.Runtime.InteropServices.In] uint ulLocationID, [System.Runtime.InteropServices.In] SDIO_PROPERTY zPropID, out uint pulProp);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetPropertyString([System.Runtime.InteropServices.In] SDIO_PROPERTY zPropID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pszProp);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetPropertyUlong([System.Runtime.InteropServices.In] SDIO_PROPERTY zPropID, out uint pulProp);
	}
}
