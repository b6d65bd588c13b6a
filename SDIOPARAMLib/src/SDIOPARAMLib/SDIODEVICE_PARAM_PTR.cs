/*
 * Pairs a group number with a parameter number as two consecutive uints, eight bytes in all.
 */
namespace SDIOPARAMLib
{
	// Generated from IDL struct "SDIODEVICE_PARAM_PTR".
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	public struct SDIODEVICE_PARAM_PTR
	{
		public uint ulGroupNum;

		public uint ulParaNum;
	}
}
