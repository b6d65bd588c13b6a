/*
 * Numeric error codes that ReportManager turns into localized messages and into a warning or error
 * state. Values are grouped in blocks starting at 0, 20, 30, 50, 100, 200, 300 and 400.
 * SetErrorCode compares a code numerically against TpfWarning, so the numeric order of these
 * values matters and not just their names.
 */
namespace ExecutionManager
{
    public enum AppErrCodes : int
    {
        NoError = 0,
        TpfWrgHigherTpfVersion =1,
        /// <summary>
        /// This value is the warning/error threshold: SetErrorCode raises the warning flag for any
        /// code below 20 (here only 0 and 1) and the error flag for 20 and above.
        /// GetErrorMessageText has no case for 20 itself, so it gets the UI_NO_TEXT message.
        /// </summary>
        TpfWarning = 20,
        UnknownError = 30,
        InvalidInterface = 31,
        QiFailed = 32,
        MethodFailed = 33,
        IparErrFileNotFound = 50, 
        IparNoTpfFile = 51,
        IparErrLoadFile = 52,
        IparErrParseFile = 53,
        IparErrMatchIds = 54,        
        IparErrProjectOpen  = 55,
        IparErrProjectClose = 56,
        IparDifferentPsafeIds = 57,
        TpfErrLoadFile = 100,
        TpfNoModuleSelected =101,
        TpfToMuchActiveModules =102,
        TpfNoLanguageInfo = 103,
        TpfUnknownBuscategory = 104,
        TpfAttributeNotFound = 105,
        TpfErrReadVersion=106,
        TpfErrParseFile=107,
        TpfInvalidVersion = 108,
        TpfErrReadPrmTelegramm = 109,
        TpfErrSlotsNotUnique = 110,
        TpfErrParsePrmTelegramm = 111,
        TpfErrSetRecordData = 112,
        TpfErrReadRecordData = 113,
        TpfErrSortModules = 114,
        /// <summary>
        /// FdcmlParamTypeNotSupported (201) has no case in GetErrorMessageText and falls to the
        /// UI_NO_TEXT message, while FdcmlUnknowParamType (202) is the one mapped to
        /// UI_ERR_PARAMETER_TYPE_NOT_SUP.
        /// </summary>
        FdcmlInvalidFile = 200,
        FdcmlParamTypeNotSupported = 201,
        FdcmlUnknowParamType = 202,
        FdcmlNoParameterList = 203,
        FdcmlErrParameterMap = 204,
        FdcmlErrGetPsafeId = 205,
        FdcmlErrParameterSize = 206,
        FdcmlErrReadNode = 207,
        FdcmlErrParseFile = 208,
        FdcmlErrParameterRef = 209,
        SdioErrShowGridCtrl =300,
        SdioErrSyncDevices = 301,
        SdioDeviceNotFound = 302,
        SdioErrSetParamValue = 303, 
        SdioErrValidateParamValue = 304,
        SdioErrCalcCrc =305,
        GsdErrGetModuleData = 400,
        GsdErrGenericDevices = 401
    }
}
