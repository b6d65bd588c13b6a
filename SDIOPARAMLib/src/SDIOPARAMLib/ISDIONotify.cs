/*
 * Declares one COM method that receives a single SDIONOTIFY_EVENT by value and returns nothing but
 * its result code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SDIOPARAMLib
{
	[ComImport]
	[Guid("0100C0DE-0001-0604-0023-0080C7AC3298")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISDIONotify
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Notify([In] [ComAliasName("SDIOPARAMLib.SDIONOTIFY_EVENT")] SDIONOTIFY_EVENT zNotificationEvent);
	}
}
