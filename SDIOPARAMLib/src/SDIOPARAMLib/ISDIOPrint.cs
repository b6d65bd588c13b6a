/*
 * Declares a three-step print interface. GetPrintName returns a name, BeginPrinting takes a
 * project string and a device-context handle passed as int, and PrintOnePage takes that handle and
 * a rectangle and reports through an int whether printing continues.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL interface "ISDIOPrint".
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-000D-0080C7AC3298")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.ComImport]
	public interface ISDIOPrint
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetPrintName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pszPrintName);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void BeginPrinting([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string szProject, [System.Runtime.InteropServices.In] int hPrintDC);

		/// <summary>
		/// pExposeRect is an [In, Out] ref parameter, so the rectangle is sent to the native side
		/// and any changes it makes are copied back into the caller's struct.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void PrintOnePage([System.Runtime.InteropServices.In] int hPrintDC, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref tagRECT pExposeRect, out int pbContinueWithPrinting);
	}
}
