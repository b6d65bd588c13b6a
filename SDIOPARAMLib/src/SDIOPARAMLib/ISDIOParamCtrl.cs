/*
 * Declares a COM interface with two calls: ShowDeviceParams, which passes a location ID, an
 * ISDIODevices interface and an int group selector to the native object, and Terminate.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL interface "ISDIOParamCtrl".
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-0007-0080C7AC3298")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISDIOParamCtrl
	{
		/// <summary>
		/// pIDevices is marshalled as a COM interface pointer, so the native side works on the
		/// caller's object itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ShowDeviceParams([System.Runtime.InteropServices.In] uint ulLocationID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISDIODevices pIDevices, [System.Runtime.InteropServices.In] int nShowGroup);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Terminate();
	}
}
