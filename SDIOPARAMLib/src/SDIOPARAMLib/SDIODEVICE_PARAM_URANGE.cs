/*
 * Holds unsigned minimum, maximum, step and default values, the uint counterpart of
 * SDIODEVICE_PARAM_SRANGE.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_PARAM_URANGE".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	public struct SDIODEVICE_PARAM_URANGE
	{
		public uint ulMinVal;

		public uint ulMaxVal;

		public uint ulStepVal;

		public uint ulDefault;
	}
}
