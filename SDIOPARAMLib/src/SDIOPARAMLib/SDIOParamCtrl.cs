namespace SDIOPARAMLib
{
	// Coclass interface of "SDIOParamCtrlClass"; its default interface is ISDIOParamCtrl.
	[System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-0007-0080C7AC3298")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.CoClass(typeof(SDIOParamCtrlClass))]
	public interface SDIOParamCtrl : ISDIOParamCtrl
	{
	}
}
