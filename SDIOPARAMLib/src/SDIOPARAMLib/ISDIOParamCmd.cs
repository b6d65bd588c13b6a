/*
 * Declares a COM interface reached through IUnknown. It has parameterless commands (Save, Undo,
 * Redo and three zoom calls) and query methods (HasFocus, QuerySave, QueryUndo, QueryRedo) that
 * each report through an int out parameter. Every call goes straight to the native object behind
 * the runtime callable wrapper.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL interface "ISDIOParamCmd".
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-000F-0080C7AC3298")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISDIOParamCmd
	{
		/// <summary>
		/// Native vtable slots follow declaration order, so members here must not be reordered,
		/// inserted or removed. The int out value keeps the native four-byte flag unconverted
		/// rather than mapping it to bool.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void HasFocus(out int pbHasFocus);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void QuerySave(out int pbEnabled);

		/// <summary>
		/// Returns nothing to the caller: PreserveSig is not set, so a failing HRESULT from the
		/// native side surfaces as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Save();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void QueryUndo(out int pbEnabled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Undo();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void QueryRedo(out int pbEnabled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Redo();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ZoomIn();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ZoomOut();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ZoomNorm();
	}
}
