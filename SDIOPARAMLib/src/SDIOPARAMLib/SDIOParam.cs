namespace SDIOPARAMLib
{
	// Coclass interface of "SDIOParamClass"; its default interface is IPrtPrint.
	[System.Runtime.InteropServices.Guid("3c1424ad-c55e-4bdd-bbf7-8e11d13bde5c")]
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.CoClass(typeof(SDIOParamClass))]
	public interface SDIOParam : IPrtPrint
	{
	}
}
