/*
 * Carries an application error code inside an exception and gathers one error or warning state
 * with a localized message for display. Callers report through SetErrorCode or SetException; both
 * call GetErrorMessageText, which maps the code to a resource key and has BuildErrorMessage
 * assemble text from the resource manager and culture into errorMsg. ToString then combines
 * errorMsg, the stored exception and a closing line into the final text. The resource manager must
 * be set before reporting, or no message is built, and before ToString on an error state, which
 * reads resources directly.
 */
using System;
using System.Text;
using System.Resources;
using System.Globalization;

using ExecutionManager;

namespace ExecutionManager
{
    /// <summary>
    /// Exception that carries an AppErrCodes value next to its text. The two message constructors
    /// fix the code to UnknownError, so a specific code comes only through the code-and-text
    /// constructor.
    /// </summary>
    public class MyException : Exception
    {
        private readonly string theErrorText;
        private readonly AppErrCodes theErrorCode;
        public MyException(string message) : 
               base(message) 
        { 
            theErrorText = message;
            theErrorCode = AppErrCodes.UnknownError;
        }
        public MyException(string message, Exception innerException) : 
               base(message, innerException) 
        { 
            theErrorText = message;
            theErrorCode = AppErrCodes.UnknownError;
        }
        /// <summary>
        /// This constructor calls the base constructor without a message, so Exception.Message
        /// holds the framework default text and theAddInfo is reachable only through TheErrorText.
        /// </summary>
        public MyException(AppErrCodes theErrCode, string theAddInfo)
        {
            theErrorCode = theErrCode;
            theErrorText = theAddInfo;
        }
        public string TheErrorText
        {
            get { return theErrorText; }

        }
        public AppErrCodes TheErrorCode
        {
            get { return theErrorCode; }
        }
        /// <summary>
        /// Lets a caught MyException be used directly where an AppErrCodes value is expected,
        /// yielding its stored code; a null reference here throws NullReferenceException on the
        /// field access.
        /// </summary>
        public static implicit operator AppErrCodes(MyException theException)
        {
            return theException.theErrorCode;
        }
    }
    /// <summary>
    /// Holds the most recent reported code, state flags and message text. The Set methods only
    /// raise flags; lowering them again is left to the public property setters, so a warning
    /// reported after an error leaves the error state in place.
    /// </summary>
    public class ReportManager
    {
        /// <summary>
        /// Last code passed to SetErrorCode or SetException; defaults to 0 (NoError) until one of
        /// them runs.
        /// </summary>
        AppErrCodes errorNumber;
        private bool theErrorState;
        private bool theWarningState;
        private bool theExceptionState;
        /// <summary>
        /// Message built by GetErrorMessageText; the TheAdditionalInfo setter can overwrite it, and
        /// ToString reads whatever is there.
        /// </summary>
        private string errorMsg = string.Empty;
        /// <summary>
        /// Starts as a plain Exception so ToString has an object even when SetException was given
        /// null; its Message is then the framework default text.
        /// </summary>
        private Exception theException = new Exception();

        /// <summary>
        /// Stays null until assigned; GetErrorMessageText then builds nothing and ToString in an
        /// error state throws on the GetString call.
        /// </summary>
        private ResourceManager theResourceManager = null;
        /// <summary>
        /// Passed to every GetString call; null makes ResourceManager use the current UI culture.
        /// </summary>
        private CultureInfo    theCulture;
        public AppErrCodes ErrorNumber
        {
            get
            {
                return errorNumber;
            }
        }
        public ResourceManager TheResourceManager
        {
            set
            {
                theResourceManager = value;
            }
        }
        public CultureInfo TheCulture
        {
            get { return theCulture; }
            set { theCulture = value; }
        }
        public bool TheErrorState
        {
            get { return theErrorState; }
            set { theErrorState = value; }
        }
        public bool TheExceptionState
        {
            get { return theExceptionState; }
            set { theExceptionState = value; }
        }

        public bool TheWarningState
        {
            get { return theWarningState; }
            set { theWarningState = value; }
        }

        public string TheAdditionalInfo
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }
        /// <summary>
        /// Warnings do not count here: only the error or exception flag makes the state not OK.
        /// </summary>
        public bool IsOk
        {
            get { return !(theErrorState || theExceptionState); }

        }
        public bool IsError
        {
            get { return theErrorState || theExceptionState; }
        }

        /// <summary>
        /// Builds display text from the flags, with error taking precedence over warning. Example
        /// with the exception flag set: errorMsg, newline, the UI_TEXT_EXCEPTION text, the
        /// exception message, two newlines, then the UI_TEXT_CLOSE_APP text. A warning alone gives
        /// errorMsg plus two newlines, or an empty string if errorMsg is empty; with no flag set
        /// the result is empty.
        /// </summary>
        public override string ToString()
        {
            string theErrorMessage = string.Empty;

            if (IsError)
            {
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    theErrorMessage += errorMsg;
                    theErrorMessage += Environment.NewLine;
                }
                // Only the exception flag adds exception text; an error from SetErrorCode shows
                // just the message and the closing line.
                if(theExceptionState == true)
                {
                    if(theException != null)
                    {
                        theErrorMessage += theResourceManager.GetString("UI_TEXT_EXCEPTION", theCulture);
                        theErrorMessage += theException.Message;
                        theErrorMessage += Environment.NewLine;
                        theErrorMessage += Environment.NewLine;
                    }
                }
                // Every error display ends with this closing line, whether or not any message or
                // exception text came before it.
                theErrorMessage += theResourceManager.GetString("UI_TEXT_CLOSE_APP", theCulture);
            }
            else if(theWarningState == true)
            {
                // A warning with no message text yields an empty string, so callers cannot tell it
                // from the no-state case by the text alone.
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    theErrorMessage += errorMsg;
                    theErrorMessage += Environment.NewLine;
                    theErrorMessage += Environment.NewLine;
                }
            }
            return theErrorMessage;
        }
        /// <summary>
        /// The exception is only read through the ref parameter; a null argument keeps the
        /// previously stored exception. Both the exception and error flags are raised, so IsError
        /// becomes true and ToString includes the exception text.
        /// </summary>
        public void SetException(ref Exception e, AppErrCodes theErrCode, string theAddInfo)
        {
            if (e != null)
                theException = e;

            GetErrorMessageText(theErrCode, theAddInfo);
            theExceptionState = true;
            theErrorState = true;
            errorNumber = theErrCode;
        }
        /// <summary>
        /// Chooses warning or error by comparing the code's underlying integer with TpfWarning
        /// (20). Example: TpfWrgHigherTpfVersion (1) raises only the warning flag; TpfErrLoadFile
        /// (100) raises the error flag. NoError (0) is also below 20 and takes the warning branch.
        /// </summary>
        public void SetErrorCode(AppErrCodes theErrCode, string theAddInfo)
        {
            unchecked
            {
                if (theErrCode < AppErrCodes.TpfWarning)
                {
                    GetErrorMessageText(theErrCode, theAddInfo);
                    theWarningState = true;
                    errorNumber = theErrCode;
                }
                else
                {
                    // Same message building as the warning branch; the two branches differ only in
                    // which flag they raise.
                    GetErrorMessageText(theErrCode, theAddInfo);
                    theErrorState = true;
                    errorNumber = theErrCode;
                }
            }
        }

        /// <summary>
        /// Adds a labelled detail line before delegating to the two-argument overload. Example:
        /// label key "UI_TEXT_FILE" and info "a.tpf" give the label text, ": a.tpf" and a newline
        /// as the details passed on.
        /// </summary>
        public string BuildErrorMessage(string theMsgId, string theAddInfoMsgId, string theAddInfo)
        {
            string theErrorMessage = string.Empty;

            StringBuilder theMessage = new StringBuilder();
            if(theMessage != null)
            {
                // GetString returns null for a missing key, which Append treats as nothing,
                // leaving only ": " and the info.
                theMessage.Append(theResourceManager.GetString(theAddInfoMsgId, theCulture));
                theMessage.Append(": ");
                theMessage.AppendLine(theAddInfo);
                theErrorMessage = BuildErrorMessage(theMsgId, theMessage.ToString());
            }
            return theErrorMessage;
        }

        /// <summary>
        /// Result is the text of theMsgId, a blank line, and, when theAddInfo is not empty, the
        /// UI_DETAILS text, a newline, theAddInfo and a final newline. With empty theAddInfo the
        /// details block is left out entirely.
        /// </summary>
        public string BuildErrorMessage(string theMsgId, string theAddInfo)
        {
            StringBuilder theMessage = new StringBuilder();
            if (theMessage != null)
            {
                theMessage.Append(theResourceManager.GetString(theMsgId, theCulture));
                theMessage.AppendLine();
                theMessage.AppendLine();
                if (!string.IsNullOrEmpty(theAddInfo))
                {
                    theMessage.Append(theResourceManager.GetString("UI_DETAILS", theCulture));
                    theMessage.AppendLine();
                    theMessage.Append(theAddInfo);
                    theMessage.AppendLine();
                }
            }
            return  theMessage.ToString() ;
        }
        /// <summary>
        /// Maps a code to a resource key and stores the built text in errorMsg instead of returning
        /// it. Most cases pass theAddInfo straight through; three add a label with ": " through the
        /// three-argument overload, and three prepend a label with no separator.
        /// </summary>
        public void GetErrorMessageText(AppErrCodes theErrCode, string theAddInfo)
        {
           unchecked
            {
                // Without a resource manager errorMsg is left unchanged, so it keeps an earlier
                // message or stays empty.
                if (theResourceManager == null)
                    return;
                switch (theErrCode)
                {
                    case AppErrCodes.TpfWrgHigherTpfVersion:
                        {
                            errorMsg = BuildErrorMessage("UI_WRG_HIGHER_TPF_VERSION", theAddInfo);
                            break;
                        }
                    case AppErrCodes.UnknownError:
                        {
                            errorMsg = BuildErrorMessage("UI_TEXT_UNKNOWN_ERROR", theAddInfo);
                            break;
                        }
                    case AppErrCodes.InvalidInterface:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_INVALID_INTERFACE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.QiFailed:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_QI_FAILED", theAddInfo);
                            break;
                        }
                    case AppErrCodes.MethodFailed:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_METHOD_FAILED", theAddInfo);
                            break;
                        }
                    case AppErrCodes.IparDifferentPsafeIds:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_DIFFERENT_PSAFEIDS", theAddInfo);
                            break;
                        }
                    case AppErrCodes.IparErrLoadFile:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_LOAD_FILE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.IparErrParseFile:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_PARSE_FILE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.IparErrFileNotFound:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_FILE_NOT_FOUND", theAddInfo);
                            break;
                        }
                    case AppErrCodes.IparNoTpfFile:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_NO_TPF_FILE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.IparErrProjectOpen:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_PROJECT_OPEN", theAddInfo);
                            break;
                        }
                    case AppErrCodes.IparErrProjectClose:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_PROJECT_CLOSE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.IparErrMatchIds:
                        {
                            // Three-argument form: the details become the UI_TEXT_MODULE_ID text,
                            // ": " and theAddInfo.
                            errorMsg = BuildErrorMessage("UI_ERR_MATCH_MODULE_ID", "UI_TEXT_MODULE_ID", theAddInfo);
                            break;
                        }     
                    case AppErrCodes.TpfUnknownBuscategory:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_UNKNNOWN_BUSCATEGORY", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfErrLoadFile:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_LOAD_TPF_FILE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfNoModuleSelected:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_NO_ACTIVE_MODULE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfToMuchActiveModules:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_TO_MUCH_ACTIVE_MODULES", theAddInfo);
                            break;
                        }

                    case AppErrCodes.TpfAttributeNotFound:
                        {
                            // The name label is joined to theAddInfo with no separator inserted,
                            // so the details are the resource text immediately followed by the
                            // info; the details block appears even when theAddInfo is empty,
                            // because the label makes the combined text non-empty.
                            string theAddInfoText = theResourceManager.GetString("UI_NAME", theCulture);
                            theAddInfoText +=theAddInfo;
                            errorMsg = BuildErrorMessage("UI_ERR_ATTRIBUT", theAddInfoText);
                            break;
                        }
                    case AppErrCodes.TpfErrParseFile:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_PARSE_TPF_FILE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfNoLanguageInfo:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_LANGUAGE_INFO", "UI_TEXT_FILE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfErrReadVersion:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_READ_TPF_VERSION", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfInvalidVersion:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_INVALID_TPF_VERSION", "UI_TEXT_VERSION", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfErrReadPrmTelegramm:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_GET_PRM_TELEGRAMM", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfErrSlotsNotUnique:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_SLOTS_NOT_UNIQUE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfErrParsePrmTelegramm:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_PARSE_PRM_TELEGERAMM", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfErrSetRecordData:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_SET_RECORD_DATA", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfErrReadRecordData:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_READ_RECORD_DATA", theAddInfo);
                            break;
                        }
                    case AppErrCodes.TpfErrSortModules:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_SORT_MODULES", theAddInfo);
                            break;
                        }
                    case AppErrCodes.FdcmlInvalidFile:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_INVALID_FDCML_FILE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.FdcmlErrParseFile:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_PARSE_FDCML_FILE", theAddInfo);
                            break;
                        }
                    // FdcmlUnknowParamType uses the not-supported text; FdcmlParamTypeNotSupported
                    // has no case and ends up in the default branch.
                    case AppErrCodes.FdcmlUnknowParamType:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_PARAMETER_TYPE_NOT_SUP", theAddInfo);
                            break;
                        }
                    case AppErrCodes.FdcmlNoParameterList:
                        {                           
                            errorMsg = BuildErrorMessage("UI_ERR_NO_PARAMETER_LIST", theAddInfo);
                            break;
                        }
                    case AppErrCodes.FdcmlErrParameterMap:
                        {                           
                            errorMsg = BuildErrorMessage("UI_ERR_PARAMETER_MAP_LIST", theAddInfo);
                            break;
                        }
                    case AppErrCodes.FdcmlErrReadNode:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_FDCML_READ_NODE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.FdcmlErrParameterSize:
                        {
                            // Same label-prefix pattern as TpfAttributeNotFound: the
                            // parameter-name text is placed directly before theAddInfo with no
                            // separator.
                            string theAddInfoText = theResourceManager.GetString("UI_TEXT_PARAMETER_NAME", theCulture);
                            theAddInfoText +=theAddInfo;

                            errorMsg = BuildErrorMessage("UI_ERR_PARAMETER_SIZE", theAddInfoText);
                            break;
                        }
                    case AppErrCodes.FdcmlErrParameterRef:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_REF_PARAMETER", theAddInfo);
                            break;
                        }
                    case AppErrCodes.FdcmlErrGetPsafeId:
                        {                            
                            errorMsg = BuildErrorMessage("UI_ERR_PROFISAFE_ID", theAddInfo);
                            break;
                        }
                    case AppErrCodes.SdioErrSyncDevices:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_SYNC_FAILED", theAddInfo);
                            break;
                        }
                    case AppErrCodes.SdioErrSetParamValue:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_SET_VALUE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.SdioErrValidateParamValue:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_VALIDATE_VALUE", theAddInfo);
                            break;
                        }
                    case AppErrCodes.SdioDeviceNotFound:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_DEVICE_NOT_FOUND", theAddInfo);
                            break;
                        }
                    case AppErrCodes.SdioErrShowGridCtrl:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_SHOWDEVICEPARAMS_FAILED", theAddInfo);
                            break;
                        }
                    case AppErrCodes.SdioErrCalcCrc:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_CALC_CRC", theAddInfo);
                            break;
                        }
                    case AppErrCodes.GsdErrGetModuleData:
                        {
                            // Uses the module ID label without the ": " that the three-argument
                            // overload adds for IparErrMatchIds, so the same label gets different
                            // formatting in the two cases.
                            string theText = theResourceManager.GetString("UI_TEXT_MODULE_ID", theCulture);
                            theText += theAddInfo;
                            errorMsg = BuildErrorMessage("UI_GET_MODULE_DATA_FAILED", theText);
                            break;
                        }

                    case AppErrCodes.GsdErrGenericDevices:
                        {
                            errorMsg = BuildErrorMessage("UI_ERR_GENERIC_DEVICES", theAddInfo);
                            break;
                        }
                    // Catches every code without its own case, including NoError, TpfWarning and
                    // FdcmlParamTypeNotSupported, and still keeps theAddInfo as details.
                    default:
                        {
                            errorMsg = BuildErrorMessage("UI_NO_TEXT", theAddInfo);
                            break;
                        }
                }
            }
        }
    }
}
