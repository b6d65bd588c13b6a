/*
 * Declares four COM methods, each receiving a single int flag and returning nothing, so an
 * implementer learns each outcome only from that argument.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SDIOPARAMLib
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0100C0DE-0001-0604-000C-0080C7AC3298")]
	public interface ISDIOOnlineEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PWValid([In] int bSuccess);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PWChanged([In] int bSuccess);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DLFinished([In] int bSuccess);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ULFinished([In] int bSuccess);
	}
}
