/*
 * Holds signed int minimum, maximum, step and default values, sixteen bytes laid out in that
 * order.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_PARAM_SRANGE".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	public struct SDIODEVICE_PARAM_SRANGE
	{
		public int lMinVal;

		public int lMaxVal;

		public int lStepVal;

		public int lDefault;
	}
}
