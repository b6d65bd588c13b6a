/*
 * Declares two COM interfaces that the runtime calls directly. ISDIOManager opens a project's data
 * object and hands back an access cookie. ISDIOData reads, validates, edits, imports, exports and
 * checksums device parameters, addressed by location id and row number. Every method returns void,
 * so a failing HRESULT surfaces as a managed exception. Calls that change data, such as SetValue,
 * ImportParamFile, Undo and SetUnlock, take a cookie of the kind SetAccessMode or GetSDIOData
 * returns. Devices are found through GetNumOfDevices and GetDeviceLocationIDByIndex, and the rows
 * of each device through GetNumOfRows.
 */
namespace SDIODATALib
{
    /// <summary>
    /// ComImport with InterfaceType 1 (InterfaceIsIUnknown) binds each method to a native vtable
    /// slot by its position. Members must therefore stay in exactly this order: inserting, removing
    /// or moving one shifts every call after it onto the wrong slot. The Guid is the IID the
    /// runtime asks the object for.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-0005-0080C7AC3298")]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    [System.Runtime.InteropServices.ComConversionLoss()]
    public interface ISDIOData
    {

        /// <summary>
        /// InternalCall tells the runtime to supply the body, which here is the call into the
        /// native vtable. PreserveSig is not set, so a failure HRESULT is thrown as an exception,
        /// and a normal return means success.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SyncWithBusNav([System.Runtime.InteropServices.In()] uint ulCookie);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateSDIOParamFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string szParamFile);

        /// <summary>
        /// bCalcCrcReverse is a plain int flag rather than a bool. pDeviceCrcInfo is marshaled in
        /// both directions: the callee receives the struct's address and any changes are copied
        /// back. ulSizeOfDeviceCrcInfo reaches the callee as a separate number next to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateSDIOParamFile2([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string szParamFile, [System.Runtime.InteropServices.In()] int bCalcCrcReverse, [System.Runtime.InteropServices.In()] uint ulSizeOfDeviceCrcInfo, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref T_SDIODEVICE_CRC_INFO pDeviceCrcInfo);

        /// <summary>
        /// There is no output parameter, so the answer is carried only by the HRESULT. Returning
        /// means success; a failure code arrives as an exception the caller has to catch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void IsDeviceAvailable([System.Runtime.InteropServices.In()] uint ulLocationID);

        /// <summary>
        /// Both out strings come back as native UTF-16 buffers. The marshaller copies them into
        /// managed strings and frees the native memory with CoTaskMemFree, so they have to come
        /// from the COM task allocator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceType([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszDescription);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceImportFilename([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszName);

        /// <summary>
        /// Gives the row count of one device. The row-based calls below take a ulRow together with
        /// that same location id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetNumOfRows([System.Runtime.InteropServices.In()] uint ulLocationID, out uint pulCount);

        /// <summary>
        /// ROW_TYPE arrives as its underlying integer and becomes the enum without a range check. A
        /// code the enum does not name still comes through as a numeric value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetRowType([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, out ROW_TYPE pzType);

        /// <summary>
        /// Returns both a group row number and the group label for one row. GetGroupLabelByIndex
        /// reaches a label by group index instead, and GetGroupIndexByRow maps a row to that index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetGroupInformation([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, out uint pulGroupRow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszGroupLabel);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetGroupLabelByIndex([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulGroupIdx, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszLabel);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetRowLabel([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszLabel);

        /// <summary>
        /// Reads a row's value in text form. GetValueEx (64-bit integer) and GetValueByIDEx
        /// (VARIANT) are the other ways to read a value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetValue([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszValue);

        /// <summary>
        /// A bool in a COM interface signature marshals by default as a 16-bit VARIANT_BOOL, where
        /// true is -1. The marshaller turns it into a managed bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void IsParamEnabled([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, out bool pvbIsEnabled);

        /// <summary>
        /// Addresses the parameter by its item id string, sent as UTF-16, instead of by row number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void IsParamEnabledByID([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wszItemId, out bool pvbIsEnabled);

        /// <summary>
        /// The managed type is the SDIOPARAMLib enum, while ComAliasName keeps the SDIODATALib
        /// typedef name. The same pairing appears on GetObjectTypeExtensionByRow and on the four
        /// range getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetParamTypeByRow([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.ComAliasName("SDIODATALib.SDIODEVICE_PARAM_TYPE")] out SDIOPARAMLib.SDIODEVICE_PARAM_TYPE pzType);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetObjectTypeExtensionByRow([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.ComAliasName("SDIODATALib.SDIODEVICE_TYPE_EXTENSION")] out SDIOPARAMLib.SDIODEVICE_TYPE_EXTENSION pzType);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetEnumParamString([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszString);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetNumOfGroups([System.Runtime.InteropServices.In()] uint ulLocationID, out uint pulCount);

        /// <summary>
        /// Maps a row to a group index. GetNumOfGroups gives the number of such groups for the same
        /// location id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetGroupIndexByRow([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, out uint pulIndex);

        /// <summary>
        /// Writes a row's value from its text form and needs a cookie. ValidateParamValue takes the
        /// same location, row and text without a cookie, so a value can be checked before it is
        /// written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetValue([System.Runtime.InteropServices.In()] uint ulCookie, [System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wszValue);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ValidateParamValue([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wszValue);

        /// <summary>
        /// Takes no location id, so the checksum covers the worksheet as a whole.
        /// CalcCRCCommissioningParameter and CalcCRCBasicParameter are the two other
        /// whole-worksheet CRC calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CalcCRCWorksheetData(out uint pulCRC);

        /// <summary>
        /// Returns a cookie in pulCookie. That value is the ulCookie taken by SetValue,
        /// ImportParamFile, Undo, Redo, SetUnlock, ReloadWorksheet and SyncWithBusNav.
        /// DeleteAccessMode is the call that takes a cookie back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAccessMode([System.Runtime.InteropServices.In()] SDIO_ACCESS_RIGHTS zMode, out uint pulCookie);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteAccessMode([System.Runtime.InteropServices.In()] uint ulCookie);

        /// <summary>
        /// nGroupIdx is a signed int here and in ImportParamFile, ExportParamFile, IsLocked and
        /// SetUnlock, unlike the unsigned ulGroupIdx of GetGroupLabelByIndex, so a negative number
        /// passes through unchanged. ImportParamFile takes the same location, group and file name,
        /// plus a cookie.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void IsImportPossible([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] int nGroupIdx, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wszFilename, out bool pvbIsPossible);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ImportParamFile([System.Runtime.InteropServices.In()] uint ulCookie, [System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] int nGroupIdx, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wszFilename);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExportParamFile([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] int nGroupIdx, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wszFilename);

        /// <summary>
        /// Pairs with GetDeviceLocationIDByIndex. The count limits the index passed there, and each
        /// location id returned is the key every per-device call uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetNumOfDevices(out uint pulCount);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceLocationIDByIndex([System.Runtime.InteropServices.In()] uint ulIndex, out uint pulLocationID);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSupportedLanguages([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string wszReturn);

        /// <summary>
        /// Reports pending changes as a bool. Save and PrepareToSaveData take no arguments and act
        /// on the whole data object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetIsModified(out bool pvbChanges);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();

        /// <summary>
        /// pulRow returns a row number for the step that was undone; Redo returns one the same way.
        /// CanUndo and CanRedo answer per location id, while ClearUndoRedoStack takes no location
        /// id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo([System.Runtime.InteropServices.In()] uint ulCookie, [System.Runtime.InteropServices.In()] uint ulLocationID, out uint pulRow);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Redo([System.Runtime.InteropServices.In()] uint ulCookie, [System.Runtime.InteropServices.In()] uint ulLocationID, out uint pulRow);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CanUndo([System.Runtime.InteropServices.In()] uint ulLocationID, out bool pvbResult);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CanRedo([System.Runtime.InteropServices.In()] uint ulLocationID, out bool pvbResult);

        /// <summary>
        /// Fills a T_SDIO_ERROR_INFO record. The failing call itself only raises an exception, so
        /// this is the call that returns a structured record. DeleteSDIOErrorInfo takes an
        /// SDIO_ERROR_CODES value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSDIOErrorInfo(out SDIOPARAMLib.T_SDIO_ERROR_INFO pzError);

        /// <summary>
        /// Unlike the bool outputs, this flag comes back as a raw int, so test it against zero
        /// rather than comparing it to one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSafeFlag(out int pbSafeFlag);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetUnsafe();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearUndoRedoStack();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteSDIOErrorInfo([System.Runtime.InteropServices.In()] SDIOPARAMLib.SDIO_ERROR_CODES zCode);

        /// <summary>
        /// IsLocked answers for a location and group index without a cookie. SetUnlock takes the
        /// same pair plus a cookie.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void IsLocked([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] int nGroupIdx, out bool pvbResult);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetUnlock([System.Runtime.InteropServices.In()] uint ulCookie, [System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] int nGroupIdx);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReloadWorksheet([System.Runtime.InteropServices.In()] uint ulCookie);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetUnit([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszUnit);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetParameterDescription([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszDescription);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetBaseItemID([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszBaseItemID);

        /// <summary>
        /// Four range getters exist, for unsigned, signed, float and double ranges. Each fills a
        /// different struct, so the caller picks the getter that matches the kind of value it
        /// expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetRange([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.ComAliasName("SDIODATALib.SDIODEVICE_PARAM_URANGE")] out SDIOPARAMLib.SDIODEVICE_PARAM_URANGE pRangeDesc);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSignedRange([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.ComAliasName("SDIODATALib.SDIODEVICE_PARAM_SRANGE")] out SDIOPARAMLib.SDIODEVICE_PARAM_SRANGE pRangeDesc);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFloatRange([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.ComAliasName("SDIODATALib.SDIODEVICE_PARAM_FLOAT")] out SDIOPARAMLib.SDIODEVICE_PARAM_FLOAT pRangeDesc);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDoubleRange([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint ulRow, [System.Runtime.InteropServices.ComAliasName("SDIODATALib.SDIODEVICE_PARAM_DOUBLE")] out SDIOPARAMLib.SDIODEVICE_PARAM_DOUBLE pRangeDesc);

        /// <summary>
        /// nShowGroup is the same name as the group argument of AxSDIOParamCtrl.ShowDeviceParams.
        /// The path comes back as an out UTF-16 string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetGroupPicturePath([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] int nShowGroup, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszFilePath);

        /// <summary>
        /// The item id is marshaled as LPStr, an ANSI string in the current code page, while the
        /// value returns as UTF-16. The same holds in GetValueByIDEx.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetValueByID(uint ulLocationID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string wszItemId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string pwszValue);

        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT. The boxed managed type
        /// follows the VARIANT's type tag: for example VT_I4 becomes int and VT_BSTR becomes
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetValueByIDEx(uint ulLocationID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string wszItemId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object vValue);

        /// <summary>
        /// Same parameter list as SetValue. A by-value string is in-only even without the In
        /// attribute, so both pass the text the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetValueEx(uint ulCookie, uint ulLocationID, uint ulRow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string wszValue);

        /// <summary>
        /// Only the address of one pinned byte is passed. A buffer is therefore handed over as ref
        /// buffer[0], and nParametersetLength is the only size the callee receives, so the array
        /// must be at least that long.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReadParametersetFromDevice([System.Runtime.InteropServices.In()] uint ulLocationID, [System.Runtime.InteropServices.In()] uint nParametersetLength, [System.Runtime.InteropServices.In()] ref byte pbParameterSet);

        /// <summary>
        /// A ref string travels both ways: the caller's current value, which may be null, goes in,
        /// and after the call the argument is replaced by the string the callee leaves there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetParameterIDByRow(uint ulLocationID, uint ulRow, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] ref string pwszParameterID);

        /// <summary>
        /// Turns the 64-bit llValue for a row into text. Because pwszValue is ref, whatever string
        /// the caller passes also goes in before being replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LookUpParameterStringValue(uint ulLocationID, uint ulRow, long llValue, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] ref string pwszValue);

        /// <summary>
        /// Uses ref rather than out, so the caller's current value is marshaled in as a
        /// VARIANT_BOOL and overwritten with the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void IsAdvancedObject(uint ulLocationID, uint ulRow, ref bool pvbResult);

        /// <summary>
        /// The 64-bit value is passed by reference in both directions, so initialize it before the
        /// call; whatever the callee writes replaces it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetValueEx(uint ulLocationID, uint ulRow, ref long pulValue);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDefaultValue(uint ulLocationID, uint ulRow, ref long pllDefaultValue);

        /// <summary>
        /// bChanged is a ref int, so the caller's starting value goes in, and a nonzero result
        /// reads as true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CheckAdvParameterDefaultValues(uint ulLocID, uint ulGroupID, ref int bChanged);

        /// <summary>
        /// GetDeviceCRC, GetDeviceWorksheetCRC, GetDeviceCommissioningCRC and GetDeviceBasicCRC all
        /// return a 32-bit value by ref for one location id. Each uint is read back after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceCRC(uint ulLocationID, ref uint pulDeviceCRC);

        /// <summary>
        /// Returns two 32-bit version numbers through ref parameters in a single call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceDescriptionVersion(uint ulLocationID, ref uint pulMajorVersion, ref uint pulMinorVersion);

        /// <summary>
        /// Both strings are ref LPWStr, so each goes in with the caller's value and comes back
        /// replaced by the callee's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPlausibilityCheckDllInfo(uint ulLocationID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] ref string pstrProgId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] ref string pstrPlausiCheckKey);

        /// <summary>
        /// Write access comes back as an int by ref; treat any nonzero value as true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HasWriteAccess(ref int pbHasWriteAccess);

        /// <summary>
        /// Registers an ISDIONotify sink, marshaled as an interface pointer.
        /// ReleaseNotificationInterface takes a sink to unregister, so pass the same object that
        /// was added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddNotificationInterface([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SDIOPARAMLib.ISDIONotify pSDIONotify);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReleaseNotificationInterface([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SDIOPARAMLib.ISDIONotify pSDIONotify);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PrepareToSaveData();

        /// <summary>
        /// Reports sync state as an int, tested against zero. SyncWithBusNav is the matching call
        /// and takes a cookie.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void IsSyncWithBusNav(out int pbIsSync);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SendEvent([System.Runtime.InteropServices.In()] SDIO_DATA_EVENT zSdioEvent);

        /// <summary>
        /// The IntPtr is passed by value, so nothing is copied back into the managed argument
        /// despite the Out attribute. Any result has to be read from memory at the address the
        /// caller supplies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDevicePlausibilityRunningKey(uint ulLocationID, [System.Runtime.InteropServices.Out()] System.IntPtr ppszRunningKey);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CompareDevicePlausibilityRunningKey(uint ulLocationID);

        /// <summary>
        /// Like CalcCRCWorksheetData, this takes no location id and returns one 32-bit checksum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CalcCRCCommissioningParameter(out uint pulCommissioningCRC);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CalcCRCBasicParameter(out uint pulBasicCRC);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceWorksheetCRC(uint ulLocationID, ref uint pulDeviceCRC);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceCommissioningCRC(uint ulLocationID, ref uint pulDeviceCRC);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDeviceBasicCRC(uint ulLocationID, ref uint pulDeviceCRC);
    }

    /// <summary>
    /// Uses the same IUnknown vtable layout as ISDIOData, so member order matters here too.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    [System.Runtime.InteropServices.Guid("0100C0DE-0001-0604-0006-0080C7AC3298")]
    public interface ISDIOManager
    {
        /// <summary>
        /// pzMode goes in as the requested access rights and may come back changed. ppSDIOData
        /// returns the data object as an interface pointer, and pulCookie returns the cookie for
        /// that access.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSDIOData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string szProject, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref SDIO_ACCESS_RIGHTS pzMode, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SDIODataObj ppSDIOData, out uint pulCookie);

        /// <summary>
        /// Same as GetSDIOData, plus an ISDIONotify sink that is passed in together with the
        /// request.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSDIOData2([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string szProject, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref SDIO_ACCESS_RIGHTS pzMode, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SDIOPARAMLib.ISDIONotify pNotify, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SDIODataObj ppSDIOData, out uint pulCookie);

        /// <summary>
        /// Same record type as ISDIOData.GetSDIOErrorInfo, here for failures of manager calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSDIOErrorInfo(out SDIOPARAMLib.T_SDIO_ERROR_INFO pzError);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetImExportDefaultPath([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string wszReturn);
    }
}
