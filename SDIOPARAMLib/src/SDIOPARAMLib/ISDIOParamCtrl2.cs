/*
 * Follows the same two-call shape as ISDIOParamCtrl, but ShowDeviceParams takes a project path
 * string in place of the ISDIODevices pointer, with the location ID and group selector after it.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL interface "ISDIOParamCtrl2".
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-0011-0080C7AC3298")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISDIOParamCtrl2
	{
		/// <summary>
		/// strProjectPath is sent as a null-terminated UTF-16 string, and the three arguments must
		/// keep the native order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ShowDeviceParams([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string strProjectPath, [System.Runtime.InteropServices.In] uint ulLocationID, [System.Runtime.InteropServices.In] int nShowGroup);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Terminate();
	}
}
