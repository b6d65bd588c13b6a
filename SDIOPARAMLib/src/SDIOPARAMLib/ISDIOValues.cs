/*
 * Declares a single lookup that returns, as a managed object, the value for a location ID and an
 * item ID.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL interface "ISDIOValues".
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-0012-0080C7AC3298")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.ComImport]
	public interface ISDIOValues
	{
		/// <summary>
		/// The item ID is marshalled as a narrow ANSI string (LPStr). pvValue arrives as a VARIANT
		/// that the marshaller converts to object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetValueByIDEx(uint ulLocationID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string wszItemID, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvValue);
	}
}
