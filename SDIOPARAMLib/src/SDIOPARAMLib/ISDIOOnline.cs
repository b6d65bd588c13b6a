/*
 * Declares password, reset and data transfer calls. Text passwords cross as UTF-16 strings, while
 * hashes and data cross as a length plus a raw pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SDIOPARAMLib
{
	[ComImport]
	[Guid("0100C0DE-0001-0604-000B-0080C7AC3298")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComConversionLoss]
	public interface ISDIOOnline
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendPassword([In] [MarshalAs(UnmanagedType.LPWStr)] string strPassword);
		/// <summary>
		/// The IntPtr is passed unchanged, so the caller owns that buffer and must keep it valid
		/// and matching nHashLength for the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendHashPassword([In] int nHashLength, [In] IntPtr ppHash);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ChangePassword([In] [MarshalAs(UnmanagedType.LPWStr)] string strPassword1, [In] [MarshalAs(UnmanagedType.LPWStr)] string strPassword2);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ChangeHashPassword([In] int nHashLength1, [In] IntPtr ppHash1, [In] int nHashLength2, [In] IntPtr ppHash2);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Download([In] int nLength, [In] IntPtr ppData);
		/// <summary>
		/// Because ppData is passed by value, native code can only write into memory the caller
		/// already supplied. The length comes back separately through pnLength.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Upload(out int pnLength, [Out] IntPtr ppData);
	}
}
