/*
 * Holds minimum, maximum and default double values; Pack=8 lets each double align on eight bytes.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_PARAM_DOUBLE".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
	public struct SDIODEVICE_PARAM_DOUBLE
	{
		public double dMinVal;

		public double dMaxVal;

		public double dDefault;
	}
}
