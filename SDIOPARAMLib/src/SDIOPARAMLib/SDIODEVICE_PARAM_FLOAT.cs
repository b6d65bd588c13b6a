/*
 * Holds minimum, maximum and default float values, twelve bytes in sequence with no padding.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_PARAM_FLOAT".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	public struct SDIODEVICE_PARAM_FLOAT
	{
		public float fMinVal;

		public float fMaxVal;

		public float fDefault;
	}
}
