/*
 * Exposes a creatable COM class to managed code, along with the enums and struct its calls
 * marshal. Every method is a runtime-implemented extern, so each call goes straight to the native
 * object. The class has no managed fields, so any state, such as undo history, error info, the
 * modified flag and notification subscriptions, is kept by the native object. Per-device methods
 * take a location ID, which GetNumOfDevices and GetDeviceLocationIDByIndex enumerate. Many writing
 * methods take a cookie of the same uint kind that SetAccessMode hands out and DeleteAccessMode
 * takes back.
 */
namespace SDIODATALib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// ComImport with this Guid makes `new SDIODataObjClass()` activate the native object through
    /// COM, using the Guid as the class ID; if no class is registered under it, the constructor
    /// throws a COMException. ClassInterfaceType.None generates no extra class interface, so
    /// callers use the listed interfaces or these members. Because every method returns void, a
    /// failing HRESULT reaches the caller as an exception rather than a return code.
    /// </summary>
    [
        ComImport, 
        TypeLibType(TypeLibTypeFlags.FCanCreate), 
        Guid("CAFE0100-0001-0604-0003-0080C7AC3298"), 
        ClassInterface(ClassInterfaceType.None)
    ]
    public class SDIODataObjClass : SDIODataObj, ISDIOData, ISDIOValues2, SDIOPARAMLib.ISDIOValues
    {
        /// <summary>
        /// Takes only a cookie, not a location ID, so it addresses the object as a whole;
        /// IsSyncWithBusNav is the matching query and reports as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SyncWithBusNav([In] uint ulCookie);
        /// <summary>
        /// The path crosses as a null-terminated UTF-16 (LPWStr) copy of the managed string; a null
        /// string is passed as a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CreateSDIOParamFile([In, MarshalAs(UnmanagedType.LPWStr)] string szParamFile);
        /// <summary>
        /// bCalcCrcReverse is a plain 32-bit int, not a bool. ulSizeOfDeviceCrcInfo travels beside
        /// the struct; Marshal.SizeOf(typeof(T_SDIODEVICE_CRC_INFO)) gives 12 (three 4-byte uints).
        /// The struct is ref, so values the native side writes are visible in the caller's variable
        /// after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CreateSDIOParamFile2([In, MarshalAs(UnmanagedType.LPWStr)] string szParamFile, [In] int bCalcCrcReverse, [In] uint ulSizeOfDeviceCrcInfo, [In, Out] ref T_SDIODEVICE_CRC_INFO pDeviceCrcInfo);
        /// <summary>
        /// Has no output, so the only answer is success or a failing HRESULT, which arrives as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsDeviceAvailable([In] uint ulLocationID);
        /// <summary>
        /// For out LPWStr strings the marshaller builds a managed string from the returned UTF-16
        /// buffer and frees that buffer with CoTaskMemFree, so the native side must allocate it
        /// with the COM task allocator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDeviceType([In] uint ulLocationID, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszType, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszDescription);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDeviceImportFilename([In] uint ulLocationID, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszName);
        /// <summary>
        /// Gives the row count that bounds the ulRow argument of the row-based getters that follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNumOfRows([In] uint ulLocationID, out uint pulCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetRowType([In] uint ulLocationID, [In] uint ulRow, out ROW_TYPE pzType);
        /// <summary>
        /// Returns two values per row: a group row number and the group's label.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGroupInformation([In] uint ulLocationID, [In] uint ulRow, out uint pulGroupRow, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszGroupLabel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGroupLabelByIndex([In] uint ulLocationID, [In] uint ulGroupIdx, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszLabel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetRowLabel([In] uint ulLocationID, [In] uint ulRow, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszLabel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetValue([In] uint ulLocationID, [In] uint ulRow, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszValue);
        /// <summary>
        /// A bool out-parameter in COM interop defaults to a 2-byte VARIANT_BOOL, not a 4-byte int;
        /// contrast GetSafeFlag and HasWriteAccess, which use int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsParamEnabled([In] uint ulLocationID, [In] uint ulRow, out bool pvbIsEnabled);
        /// <summary>
        /// Same question as IsParamEnabled, but keyed by a UTF-16 item ID string instead of a row
        /// number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsParamEnabledByID([In] uint ulLocationID, [In, MarshalAs(UnmanagedType.LPWStr)] string wszItemId, out bool pvbIsEnabled);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetParamTypeByRow([In] uint ulLocationID, [In] uint ulRow, [ComAliasName("SDIODATALib.SDIODEVICE_PARAM_TYPE")] out SDIOPARAMLib.SDIODEVICE_PARAM_TYPE pzType);
        /// <summary>
        /// ComAliasName only records the type-library name under SDIODATALib; the managed type used
        /// is the one from SDIOPARAMLib.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetObjectTypeExtensionByRow([In] uint ulLocationID, [In] uint ulRow, [ComAliasName("SDIODATALib.SDIODEVICE_TYPE_EXTENSION")] out SDIOPARAMLib.SDIODEVICE_TYPE_EXTENSION pzType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetEnumParamString([In] uint ulLocationID, [In] uint ulRow, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszString);
        /// <summary>
        /// GetGroupIndexByRow maps a row to the same kind of index that GetGroupLabelByIndex takes,
        /// and this count bounds it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNumOfGroups([In] uint ulLocationID, out uint pulCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGroupIndexByRow([In] uint ulLocationID, [In] uint ulRow, out uint pulIndex);
        /// <summary>
        /// The value is sent as text; ValidateParamValue takes the same location, row and string
        /// without a cookie.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetValue([In] uint ulCookie, [In] uint ulLocationID, [In] uint ulRow, [In, MarshalAs(UnmanagedType.LPWStr)] string wszValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ValidateParamValue([In] uint ulLocationID, [In] uint ulRow, [In, MarshalAs(UnmanagedType.LPWStr)] string wszValue);
        /// <summary>
        /// Takes no location ID, so the CRC covers the whole data set the object holds;
        /// CalcCRCCommissioningParameter and CalcCRCBasicParameter share this shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CalcCRCWorksheetData(out uint pulCRC);
        /// <summary>
        /// zMode crosses as a 32-bit int (0 read, 1 write), and the cookie comes back through the
        /// out-parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetAccessMode([In] SDIODATALib.SDIO_ACCESS_RIGHTS zMode, out uint pulCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteAccessMode([In] uint ulCookie);
        /// <summary>
        /// Group indexes here are signed int, while rows and location IDs are uint; the same holds
        /// for ImportParamFile, ExportParamFile, IsLocked and SetUnlock.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsImportPossible([In] uint ulLocationID, [In] int nGroupIdx, [In, MarshalAs(UnmanagedType.LPWStr)] string wszFilename, out bool pvbIsPossible);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ImportParamFile([In] uint ulCookie, [In] uint ulLocationID, [In] int nGroupIdx, [In, MarshalAs(UnmanagedType.LPWStr)] string wszFilename);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ExportParamFile([In] uint ulLocationID, [In] int nGroupIdx, [In, MarshalAs(UnmanagedType.LPWStr)] string wszFilename);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNumOfDevices(out uint pulCount);
        /// <summary>
        /// An index is not a location ID: for N devices, indexes run through this call to produce
        /// the IDs that the per-device methods expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDeviceLocationIDByIndex([In] uint ulIndex, out uint pulLocationID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetSupportedLanguages([In] uint ulLocationID, [Out, MarshalAs(UnmanagedType.LPWStr)] out string wszReturn);
        /// <summary>
        /// The flag is a VARIANT_BOOL; Save takes no cookie or location and acts on the whole
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetIsModified(out bool pvbChanges);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
        /// <summary>
        /// Reports the affected row through pulRow; UndoEx and RedoEx report an item ID string
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Undo([In] uint ulCookie, [In] uint ulLocationID, out uint pulRow);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Redo([In] uint ulCookie, [In] uint ulLocationID, out uint pulRow);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CanUndo([In] uint ulLocationID, out bool pvbResult);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CanRedo([In] uint ulLocationID, out bool pvbResult);
        /// <summary>
        /// Fills a struct from SDIOPARAMLib; DeleteSDIOErrorInfo takes an error code, not a struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetSDIOErrorInfo(out SDIOPARAMLib.T_SDIO_ERROR_INFO pzError);
        /// <summary>
        /// Returned as a 32-bit int, so test it against zero rather than comparing it with 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetSafeFlag(out int pbSafeFlag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetUnsafe();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearUndoRedoStack();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteSDIOErrorInfo([In] SDIOPARAMLib.SDIO_ERROR_CODES zCode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsLocked([In] uint ulLocationID, [In] int nGroupIdx, out bool pvbResult);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetUnlock([In] uint ulCookie, [In] uint ulLocationID, [In] int nGroupIdx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReloadWorksheet([In] uint ulCookie);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetUnit([In] uint ulLocationID, [In] uint ulRow, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszUnit);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetParameterDescription([In] uint ulLocationID, [In] uint ulRow, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszDescription);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetBaseItemID([In] uint ulLocationID, [In] uint ulRow, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszBaseItemID);
        /// <summary>
        /// The four range getters take the same arguments and differ only in the struct type they
        /// fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetRange([In] uint ulLocationID, [In] uint ulRow, [ComAliasName("SDIODATALib.SDIODEVICE_PARAM_URANGE")] out SDIOPARAMLib.SDIODEVICE_PARAM_URANGE pRangeDesc);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetSignedRange([In] uint ulLocationID, [In] uint ulRow, [ComAliasName("SDIODATALib.SDIODEVICE_PARAM_SRANGE")] out SDIOPARAMLib.SDIODEVICE_PARAM_SRANGE pRangeDesc);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetFloatRange([In] uint ulLocationID, [In] uint ulRow, [ComAliasName("SDIODATALib.SDIODEVICE_PARAM_FLOAT")] out SDIOPARAMLib.SDIODEVICE_PARAM_FLOAT pRangeDesc);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDoubleRange([In] uint ulLocationID, [In] uint ulRow, [ComAliasName("SDIODATALib.SDIODEVICE_PARAM_DOUBLE")] out SDIOPARAMLib.SDIODEVICE_PARAM_DOUBLE pRangeDesc);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGroupPicturePath([In] uint ulLocationID, [In] int nShowGroup, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszFilePath);
        /// <summary>
        /// Unlike IsParamEnabledByID, the item ID is marshalled as LPStr, a narrow ANSI copy in the
        /// system code page, so characters outside that code page do not survive the conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetValueByID([In] uint ulLocationID, [In, MarshalAs(UnmanagedType.LPStr)] string wszItemId, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszValue);
        /// <summary>
        /// UnmanagedType.Struct on an object maps to a VARIANT; the runtime unboxes it by its type
        /// tag, for example VT_I4 to int and VT_BSTR to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetValueByIDEx([In] uint ulLocationID, [In, MarshalAs(UnmanagedType.LPStr)] string wszItemId, [Out, MarshalAs(UnmanagedType.Struct)] out object vValue);
        /// <summary>
        /// Same parameters as SetValue, under a separate interface slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetValueEx([In] uint ulCookie, [In] uint ulLocationID, [In] uint ulRow, [In, MarshalAs(UnmanagedType.LPWStr)] string wszValue);
        /// <summary>
        /// ref byte passes the address of a single byte. To hand over a buffer, pass ref buffer[0]
        /// with buffer.Length; for a 256-byte array that is ref arr[0] and 256. The element is
        /// pinned for the duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReadParametersetFromDevice([In] uint ulLocationID, [In] uint nParametersetLength, [In] ref byte pbParameterSet);
        /// <summary>
        /// ref string sends the caller's current string in as well as receiving the result, and the
        /// returned string replaces the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetParameterIDByRow([In] uint ulLocationID, [In] uint ulRow, [MarshalAs(UnmanagedType.LPWStr)] ref string pwszParameterID);
        /// <summary>
        /// llValue is a signed 64-bit integer, and the matching text comes back through the ref
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LookUpParameterStringValue([In] uint ulLocationID, [In] uint ulRow, [In] long llValue, [MarshalAs(UnmanagedType.LPWStr)] ref string pwszValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsAdvancedObject([In] uint ulLocationID, [In] uint ulRow, ref bool pvbResult);
        /// <summary>
        /// The value comes back as a signed 64-bit long through a ref, so the caller's initial
        /// value is also passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetValueEx([In] uint ulLocationID, [In] uint ulRow, ref long pulValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDefaultValue([In] uint ulLocationID, [In] uint ulRow, ref long pllDefaultValue);
        /// <summary>
        /// bChanged is a ref int, so initialize it before the call and test the result against
        /// zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CheckAdvParameterDefaultValues([In] uint ulLocID, [In] uint ulGroupID, ref int bChanged);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDeviceCRC([In] uint ulLocationID, ref uint pulDeviceCRC);
        /// <summary>
        /// Both version parts come back through separate ref uints in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDeviceDescriptionVersion([In] uint ulLocationID, ref uint pulMajorVersion, ref uint pulMinorVersion);
        /// <summary>
        /// Returns two strings at once through ref LPWStr parameters; any initial values are passed
        /// in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetPlausibilityCheckDllInfo([In] uint ulLocationID, [MarshalAs(UnmanagedType.LPWStr)] ref string pstrProgId, [MarshalAs(UnmanagedType.LPWStr)] ref string pstrPlausiCheckKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HasWriteAccess(ref int pbHasWriteAccess);
        /// <summary>
        /// A managed ISDIONotify is handed over as a COM callable wrapper, which keeps the managed
        /// object alive while the native side holds a reference to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddNotificationInterface([In, MarshalAs(UnmanagedType.Interface)] SDIOPARAMLib.ISDIONotify pSDIONotify);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReleaseNotificationInterface([In, MarshalAs(UnmanagedType.Interface)] SDIOPARAMLib.ISDIONotify pSDIONotify);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PrepareToSaveData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsSyncWithBusNav(out int pbIsSync);
        /// <summary>
        /// The event crosses as a 32-bit int taken from SDIO_DATA_EVENT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SendEvent([In] SDIODATALib.SDIO_DATA_EVENT zSdioEvent);
        /// <summary>
        /// The IntPtr is passed by value, so nothing is copied back. The caller supplies the native
        /// address to be written and reads it afterwards with Marshal methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDevicePlausibilityRunningKey([In] uint ulLocationID, [Out] IntPtr ppszRunningKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CompareDevicePlausibilityRunningKey([In] uint ulLocationID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CalcCRCCommissioningParameter(out uint pulCommissioningCRC);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CalcCRCBasicParameter(out uint pulBasicCRC);
        /// <summary>
        /// The worksheet, commissioning and basic device CRC getters share this shape: location in,
        /// uint out through a ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDeviceWorksheetCRC([In] uint ulLocationID, ref uint pulDeviceCRC);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDeviceCommissioningCRC([In] uint ulLocationID, ref uint pulDeviceCRC);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDeviceBasicCRC([In] uint ulLocationID, ref uint pulDeviceCRC);
        /// <summary>
        /// Same signature as GetValueByIDEx, including the ANSI item ID. The interface-prefixed
        /// name keeps this entry separate from ISDIOValues2_GetValueByIDEx so the class can carry
        /// one per interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ISDIOValues_GetValueByIDEx([In] uint ulLocationID, [In, MarshalAs(UnmanagedType.LPStr)] string wszItemId, [Out, MarshalAs(UnmanagedType.Struct)] out object pvValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ISDIOValues2_GetValueByIDEx([In] uint ulLocationID, [In, MarshalAs(UnmanagedType.LPStr)] string wszItemId, [Out, MarshalAs(UnmanagedType.Struct)] out object pvValue);
        /// <summary>
        /// The object becomes a VARIANT on the way in; for example, a boxed int is sent as VT_I4
        /// and a string as VT_BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetValueByIDEx([In] uint ulCookie, [In] uint ulLocationID, [In, MarshalAs(UnmanagedType.LPStr)] string wszItemId, [In, MarshalAs(UnmanagedType.Struct)] object vValue);
        /// <summary>
        /// Checks an ID-keyed VARIANT value without a cookie, and reports the outcome through an
        /// out enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ValidateValue([In] uint ulLocationID, [In, MarshalAs(UnmanagedType.LPStr)] string wszItemId, [In, MarshalAs(UnmanagedType.Struct)] object vValue, [ComAliasName("SDIODATALib.SDIODEVICE_VALIDATE_PARAM_VAL")] out SDIODEVICE_VALIDATE_PARAM_VAL pReason);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UndoEx([In] uint ulCookie, [In] uint ulLocationID, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszItemID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RedoEx([In] uint ulCookie, [In] uint ulLocationID, [Out, MarshalAs(UnmanagedType.LPWStr)] out string pwszItemID);
        /// <summary>
        /// The Ex undo/redo members mirror the plain ones but work with item IDs rather than rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CanUndoEx([In] uint ulLocationID, out bool pvbResult);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CanRedoEx([In] uint ulLocationID, out bool pvbResult);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearUndoRedoStackEx();
    }

    /// <summary>
    /// Passed by value to SetAccessMode as a 32-bit int, so the numbers must stay equal to the
    /// native definition.
    /// </summary>
    public enum SDIO_ACCESS_RIGHTS
    {
        SDIO_ACCESS_READ = 0,
        SDIO_ACCESS_WRITE = 1
    }

    /// <summary>
    /// Value 0 is also default(SDIO_DATA_EVENT), so an unassigned field holds
    /// SDIO_DATA_EVENT_INVALID.
    /// </summary>
    public enum SDIO_DATA_EVENT
    {
        SDIO_DATA_EVENT_INVALID = 0,
        SDIO_DATA_EVENT_USER_RIGHTS_CHANGED = 1
    }

    /// <summary>
    /// Sequential layout with Pack 4 places the three uints at offsets 0, 4 and 8 with no padding,
    /// for 12 bytes. Adding or reordering fields changes both the native layout and the size passed
    /// to CreateSDIOParamFile2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct T_SDIODEVICE_CRC_INFO
    {
        public uint ulLocationID;
        public uint ulPresetCrc;
        public uint ulCrc;
    }
}
