/*
 * Exposes a creatable COM class: constructing it with new makes the runtime create the native
 * object registered under its class GUID, and each method forwards to that object. It lists print
 * methods more than once, under plain names, ISDIOPrint_ prefixed names and an extra BeginPrinting
 * overload, so that it covers IPrtPrint and ISDIOPrint.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL coclass "SDIOParamClass".
	[System.Runtime.InteropServices.Guid("CAFE0100-0001-0604-0001-0080C7AC3298")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SDIOParamClass : SDIOParam, IPrtPrint, ISDIOPrint
	{
		/// <summary>
		/// Has the same name and signature as ISDIOPrint.GetPrintName; the second copy must carry
		/// the ISDIOPrint_ prefix because a class cannot hold two members with one signature.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void GetPrintName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pszPrintName);

		/// <summary>
		/// This BeginPrinting takes only the device-context handle. It can share its name with the
		/// two-argument version because C# overloads on parameter lists.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginPrinting([System.Runtime.InteropServices.In] int hPrintDC);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void PrintOnePage([System.Runtime.InteropServices.In] int hPrintDC, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref tagRECT pExposeRect, out int pbContinueWithPrinting);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ISDIOPrint_GetPrintName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pszPrintName);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void BeginPrinting([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string szProject, [System.Runtime.InteropServices.In] int hPrintDC);

		/// <summary>
		/// Uses the interface prefix for the same reason as ISDIOPrint_GetPrintName; the rectangle
		/// is copied in and then back out.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ISDIOPrint_PrintOnePage([System.Runtime.InteropServices.In] int hPrintDC, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref tagRECT pExposeRect, out int pbContinueWithPrinting);
	}
}
