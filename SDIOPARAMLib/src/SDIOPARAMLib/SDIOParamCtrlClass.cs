/*
 * Exposes a creatable COM class that gathers one native object's display, command and notification
 * entry points: both ShowDeviceParams forms, Terminate, the focus, save, undo and redo queries and
 * actions, three zoom calls and Notify. Creating it with new starts the native object registered
 * under the class GUID, and each method forwards to that object. Members that would repeat an
 * earlier name and signature carry an interface prefix instead.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL coclass "SDIOParamCtrlClass".
	[System.Runtime.InteropServices.Guid("CAFE0100-0001-0604-0002-0080C7AC3298")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class SDIOParamCtrlClass : SDIOParamCtrl, ISDIOParamCtrl, ISDIOParamCtrl2, ISDIOParamCmd, ISDIONotify
	{
		/// <summary>
		/// This is the ISDIODevices form. Its parameter list differs from the project-path form, so
		/// both can keep the name ShowDeviceParams.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ShowDeviceParams([System.Runtime.InteropServices.In] uint ulLocationID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISDIODevices pIDevices, [System.Runtime.InteropServices.In] int nShowGroup);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Terminate();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ShowDeviceParams([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string strProjectPath, [System.Runtime.InteropServices.In] uint ulLocationID, [System.Runtime.InteropServices.In] int nShowGroup);

		/// <summary>
		/// Has the same signature as Terminate, so the ISDIOParamCtrl2 copy needs its prefixed name
		/// to coexist in this class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ISDIOParamCtrl2_Terminate();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void HasFocus(out int pbHasFocus);

		/// <summary>
		/// QuerySave, QueryUndo and QueryRedo return an int flag. Save, Undo and Redo take no
		/// arguments and return nothing, so a failing HRESULT shows up only as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void QuerySave(out int pbEnabled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Save();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void QueryUndo(out int pbEnabled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Undo();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void QueryRedo(out int pbEnabled);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Redo();

		/// <summary>
		/// The zoom calls take no arguments and return nothing, so only an exception reports a
		/// failure.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ZoomIn();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ZoomOut();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void ZoomNorm();

		/// <summary>
		/// The event is an SDIONOTIFY_EVENT, whose listed values are 0, 1, 2, 4 and 8, and it
		/// crosses to the native side as its int value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Notify([System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("SDIOPARAMLib.SDIONOTIFY_EVENT")] SDIONOTIFY_EVENT zNotificationEvent);
	}
}
