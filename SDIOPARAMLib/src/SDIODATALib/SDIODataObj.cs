namespace SDIODATALib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of SDIODataObjClass; its default interface is ISDIOData.
    /// </summary>
    [ComImport, Guid("0100C0DE-0001-0604-0005-0080C7AC3298"), CoClass(typeof(SDIODataObjClass))]
    public interface SDIODataObj : ISDIOData
    {
    }
}
