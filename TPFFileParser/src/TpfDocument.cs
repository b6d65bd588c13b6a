/*
 * Loads a TPF XML file into memory, checks its version and bus category, and builds a subsystem →
 * device → module tree through SubSystemList. Every later query walks that tree using the index
 * triple held in a TpfInstancePath. The expected order of calls is: SetReportManager, then
 * LoadTpfFile (which runs the version check, ParseTpfFile, the bus category check and the
 * selected-module count in that order), then the lookup methods. Validation failures are thrown as
 * MyException with an AppErrCodes value. XML, XPath and number-format exceptions are handed to the
 * shared ReportManager, whose IsOk/IsError state also gates whether loading and parsing run at
 * all.
 */
using System;
using System.Xml;
using System.Globalization;
using ExecutionManager;

namespace TPFFileParser
{
    /// <summary>
    /// Holds one loaded document at a time: another LoadTpfFile call reloads theTpfDocument, and
    /// every ParseTpfFile call replaces theSubSystemList, so earlier TpfInstancePath values may no
    /// longer point at the same items.
    /// </summary>
    public class TpfDocument
    {
        #region private fields
        /// <summary>
        /// These two strings are compared verbatim, with case-sensitive Equals, against the bus
        /// category read from the file; only these two values pass ProofeForSupportedBuscategory.
        /// </summary>
        private string theProfinetGuid = ("DFC98364-DAB8-493B-BB92-23B3F92FEBCD");
        private string theProfiBusGuid = ("036D1499-387B-11D4-86E1-00E0987270B9");

        // general info section
        private string theTpfFilename = string.Empty;
        /// <summary>
        /// Default returned by TheSelectedLanguage; GetSelectedLanguage reads the file instead of
        /// this field.
        /// </summary>
        private string theSelectedLanguage = "en-us";
        private string theBusCategory = string.Empty;

        /// <summary>
        /// Together with the major field this is the one fully supported TPF version, 1.0; lower
        /// majors are rejected and anything else only raises a warning.
        /// </summary>
        private readonly uint theTpfMinorVersion = 0;
        private readonly uint theTpfMajorVersion = 1;

        /// <summary>
        /// Reused across loads; XmlDocument.Load replaces its whole content, so the subsystem list
        /// must be rebuilt by ParseTpfFile afterwards.
        /// </summary>
        private XmlDocument theTpfDocument = new XmlDocument();

        /// <summary>
        /// Shared error sink supplied by SetReportManager; the catch blocks and the IsOk/IsError
        /// checks dereference it, so it has to be set before loading.
        /// </summary>
        private ReportManager theManager;
        private SubSystemList theSubSystemList;

        /// <summary>
        /// Carries the tpf and prim prefixes registered in the constructor; every XPath query here,
        /// and SubSystemList.Initialize, relies on it to resolve prefixed names.
        /// </summary>
        private XmlNamespaceManager nsmngr = new XmlNamespaceManager(new NameTable());
        #endregion private fields

        #region public properties
        public string TheTpfFilename
        {
            get { return theTpfFilename; }
            set { theTpfFilename = value; }
        }

        /// <summary>
        /// Empty until ProofeForSupportedBuscategory has accepted a category, so both IsBusCategory
        /// properties are false before a successful load.
        /// </summary>
        public string TheBusCategory
        {
            get { return this.theBusCategory; }
        }

        public string TheSelectedLanguage
        {
            get { return this.theSelectedLanguage; }
        }

        public bool IsBusCategoryProfiNet
        {
            // Case-sensitive comparison against the stored GUID string; a differently cased GUID
            // would not match.
            get { return (this.theBusCategory.Equals(theProfinetGuid)); }
        }

        public bool IsBusCategoryProfiBus
        {
            get { return (this.theBusCategory.Equals(theProfiBusGuid)); }
        }
        #endregion public properties

        #region public methods

        public TpfDocument()
        {
            this.nsmngr.AddNamespace("tpf", "http://www.profibus.com/TCI/2006/03/TPF");
            this.nsmngr.AddNamespace("prim", "http://www.profibus.com/TCI/2006/03/Primitives");
        }

        // verify format of version string
        public bool GetTpfVersion(out int theMajor, out int theMinor)
        {
            // Either returns true or throws: every path that leaves retVal false ends in the
            // TpfErrReadVersion exception below.
            bool retVal = false;

            // init out parameters
            theMajor = 0;
            theMinor = 0;

            try
            {
                // An unloaded or empty document skips the search, leaves retVal false and so ends
                // in TpfErrReadVersion.
                if ((theTpfDocument != null) && (theTpfDocument.DocumentElement != null)
                                                && theTpfDocument.DocumentElement.HasChildNodes)
                {
                    // search for version attribute
                    XmlNode theVersionNode = theTpfDocument.DocumentElement.SelectSingleNode("prim:DocumentInfo/@Version", this.nsmngr);
                    if (theVersionNode != null)
                    {
                        string strTpfVersion = string.Empty;
                        strTpfVersion = theVersionNode.InnerText;
                        // found
                        if (!String.IsNullOrEmpty(strTpfVersion))
                        {
                            // Example: "1.0" splits into ["1","0"] giving major 1 and minor 0; "2"
                            // gives one token, so major 2 and minor stays 0; "1.2.3" gives three
                            // tokens, matches neither branch and ends in TpfErrReadVersion.
                            string[] theToken = strTpfVersion.Split('.');
                            // 2: xxxxx.yyyyy
                            if (theToken.Length == 2)
                            {
                                // retrieve version as int
                                theMajor = System.Int32.Parse(theToken[0], CultureInfo.InvariantCulture);
                                // retrieve version as int
                                theMinor = System.Int32.Parse(theToken[1], CultureInfo.InvariantCulture);
                                retVal = true;
                            }
                            else if (theToken.Length == 1)// 1: xxxxx 
                            {
                                // retrieve version as int
                                theMajor = System.Int32.Parse(strTpfVersion, CultureInfo.InvariantCulture);
                                retVal = true;
                            }
                        }
                    }
                    else
                    {
                        // An empty Version attribute takes neither branch and falls through to
                        // TpfErrReadVersion; only a missing attribute raises TpfAttributeNotFound.
                        throw new MyException(AppErrCodes.TpfAttributeNotFound, "prim:DocumentInfo/@Version");
                    }

                }
            }
            catch (FormatException theFormatException)
            {
                retVal = false;

                // The innermost exception is passed to the manager, which records it; the method
                // then still throws TpfErrReadVersion below, so callers see both the report entry
                // and the exception.
                Exception theFormatEx = theFormatException.GetBaseException();
                this.theManager.SetException(ref theFormatEx, AppErrCodes.UnknownError, "GetTpfVersion ()");
            }
            catch (System.Xml.XPath.XPathException theXpathException)
            {
                retVal = false;

                Exception theXpathEx = theXpathException.GetBaseException();
                this.theManager.SetException(ref theXpathEx, AppErrCodes.UnknownError, "GetTpfVersion ()");
            }

            if (!retVal)
            {
                throw new MyException(AppErrCodes.TpfErrReadVersion, string.Empty);
            }

            return retVal;
        }

        /// <summary>
        /// Three outcomes: exactly 1.0 returns silently, a major below 1 throws TpfInvalidVersion
        /// with the text "major.minor", and any other version (for example 1.1 or 2.0) records the
        /// TpfWrgHigherTpfVersion warning and lets loading continue.
        /// </summary>
        private void ProofeForSupportedTpfVersion()
        {
            int theLocalMajor = 0;
            int theLocalMinor = 0;

            if (GetTpfVersion(out theLocalMajor, out theLocalMinor))
            {
                // supported version ...
                if ((theLocalMajor == this.theTpfMajorVersion) && (theLocalMinor == this.theTpfMinorVersion))
                {
                    return;
                }
                else if (theLocalMajor < this.theTpfMajorVersion)
                {
                    // old profibus version ...
                    string theVersionString = theLocalMajor.ToString(CultureInfo.InvariantCulture) + "."
                        + theLocalMinor.ToString(CultureInfo.InvariantCulture);
                    throw new MyException(AppErrCodes.TpfInvalidVersion, theVersionString);
                }

                // set warning ...
                this.theManager.SetErrorCode(AppErrCodes.TpfWrgHigherTpfVersion, string.Empty);
            }
            else
            {
                throw new MyException(AppErrCodes.TpfErrReadVersion, string.Empty);
            }
        }

        public bool IsBusCategorySupported()
        {
            // Reflects only theBusCategory, which LoadTpfFile sets via
            // ProofeForSupportedBuscategory; before that it is false.
            bool retVal = (IsBusCategoryProfiNet || IsBusCategoryProfiBus);

            return retVal;
        }

        public string GetSelectedLanguage()
        {
            bool retVal = false;
            // Overwritten by the out parameter of GetGeneralInfo, which throws when the attribute
            // is missing, so this initial value is never returned.
            string theXPathResult = "en-us";

            // Searches the whole document for the first attribute named CurrentLanguage, whatever
            // element it sits on.
            if (GetGeneralInfo("CurrentLanguage", out theXPathResult))
            {
                retVal = true;
            }

            if (!retVal)
            {
                // Uses TheTpfFilename, which is empty unless a load has completed or the property
                // was set directly.
                throw new MyException(AppErrCodes.TpfNoLanguageInfo, this.TheTpfFilename);
            }

            return theXPathResult;
        }

        /// <summary>
        /// Stores the reference, so this document and its caller share one ReportManager and see
        /// each other's error state.
        /// </summary>
        public void SetReportManager(ref ReportManager theMng)
        {
            this.theManager = theMng;
        }

        /// <summary>
        /// Returns the manager's IsOk state, not a parse flag, so a TpfWrgHigherTpfVersion warning
        /// decides the result only as far as IsOk reflects it; validation failures escape as
        /// MyException instead of a false result.
        /// </summary>
        public bool LoadTpfFile(string theFilename)
        {
            // check status of the report handler
            if ((theManager != null) && (this.theManager.IsError))
            {
                // A manager already in error aborts the load before touching the file; IsOk is
                // expected to be false here.
                return this.theManager.IsOk;
            }

            try
            {
                if (!String.IsNullOrEmpty(theFilename))
                {
                    if (System.IO.File.Exists(theFilename))
                    {
                        // load TPF file
                        this.theTpfDocument.Load(theFilename);

                        // abort executing ...
                        ProofeForSupportedTpfVersion();

                        // load TPF element list
                        if (ParseTpfFile())
                        {
                            // only ProfiNet devices
                            ProofeForSupportedBuscategory();

                            // verify no. of modules
                            int theModuleCount = GetSelectedModuleCount();

                            // exactly one module selected ...
                            if (theModuleCount == 1)
                            {
                                // store necessary values ...
                                this.theTpfFilename = theFilename;
                            }
                            else
                            {
                                // no module selected ...
                                if (theModuleCount == 0)
                                {
                                    throw new MyException(AppErrCodes.TpfNoModuleSelected, theFilename);
                                }
                                // more than one module found
                                else if (theModuleCount > 1)
                                {
                                    throw new MyException(AppErrCodes.TpfToMuchActiveModules, theFilename);
                                }
                            }
                        }
                        // execute continue ...
                        else if (this.theManager.IsOk)
                        {
                            // Reached when parsing failed without the manager holding an error; if
                            // the manager already has an error, no exception is thrown and the
                            // method returns false.
                            throw new MyException(AppErrCodes.TpfErrParseFile, theFilename);
                        }
                    }
                    else
                    {
                        throw new MyException(AppErrCodes.IparErrFileNotFound, theFilename);
                    }
                }
                else
                {
                    throw new MyException(AppErrCodes.IparNoTpfFile, theFilename);
                }
            }
            catch (System.Xml.XmlException theXmlException)
            {
                Exception theXmlEx = theXmlException.GetBaseException();
                // Malformed XML is reported rather than thrown; the method then returns IsOk,
                // which is expected to be false after SetException.
                this.theManager.SetException(ref theXmlEx, AppErrCodes.TpfErrLoadFile, theFilename);
            }

            return this.theManager.IsOk;
        }
        /// <summary>
        /// Builds the subsystem tree from the first tpf:SubsystemList element found anywhere in the
        /// document and hands the namespace manager and report manager to SubSystemList.Initialize.
        /// </summary>
        public bool ParseTpfFile()
        {
            bool retVal = false;

            // check status of the report handler
            if ((this.theManager != null) && (this.theManager.IsError))
            {
                // Same gate as LoadTpfFile: an existing error makes this a no-op that returns
                // false without touching theSubSystemList.
                return this.theManager.IsOk;
            }

            if (theTpfDocument != null)
            {
                XmlNode theTpfRoot = this.theTpfDocument.DocumentElement;

                if ((theTpfRoot != null) && (this.theTpfDocument.DocumentElement.HasChildNodes))
                {
                    // init subsystem list 
                    XmlNode theSubsysListNode = this.theTpfDocument.DocumentElement.SelectSingleNode("//tpf:SubsystemList", this.nsmngr);
                    if (theSubsysListNode != null)
                    {
                        // A new list replaces any earlier one, so a failed parse still leaves a
                        // fresh, partly initialized list in place.
                        theSubSystemList = new SubSystemList();
                        if (theSubSystemList != null)
                        {
                            retVal = theSubSystemList.Initialize(this.nsmngr, theSubsysListNode, theManager);
                        }
                    }
                }
            }

            // A missing SubsystemList element, an empty document or a failed Initialize throws
            // TpfErrParseFile only while the manager is still OK; otherwise the manager's own
            // error is left to speak for itself.
            if (!retVal && this.theManager.IsOk)
            {
                throw new MyException(AppErrCodes.TpfErrParseFile, this.TheTpfFilename);
            }
            return retVal && this.theManager.IsOk;
        }

        /// <summary>
        /// Works out the bus category in a version-dependent way and stores it in theBusCategory
        /// only if it equals one of the two supported GUIDs; any other outcome throws
        /// TpfUnknownBuscategory with the value found, possibly empty.
        /// </summary>
        public void ProofeForSupportedBuscategory()
        {
            bool retVal = false;

            // version info
            string theBuscategogy = string.Empty;
            // check TPF file version
            int theMajor, theMinor = 0;

            // Reads the version from the XML again instead of caching it from
            // ProofeForSupportedTpfVersion.
            if (GetTpfVersion(out theMajor, out theMinor))
            {
                // version 1.0, search bus category attribute
                if ((theMajor == this.theTpfMajorVersion) && (theMinor == this.theTpfMinorVersion))
                {
                    // In a 1.0 file the category is the first BusCategory attribute anywhere in
                    // the document; GetGeneralInfo throws TpfAttributeNotFound when it is absent.
                    if (GetGeneralInfo("BusCategory", out theBuscategogy))
                    {
                        retVal = true;
                    }
                }
                else // version 1.1 and higher, search subsystem category attribute
                {
                    // get current selected module
                    TpfInstancePath theCurrPath = new TpfInstancePath();
                    // Throws TpfNoModuleSelected if no module is selected, so this branch needs a
                    // parsed tree with a selection; only the subsystem index of the path is used.
                    GetSelectedModulePath(ref theCurrPath);

                    // retrieve subsytem info
                    SubSystemItem theCurrSubsystem;
                    retVal = this.theSubSystemList.GetSubsystemItemByIndex(theCurrPath.TheSubSystemIndex, out theCurrSubsystem);

                    if (retVal && (theCurrSubsystem != null))
                    {
                        theBuscategogy = theCurrSubsystem.TheBuscategory;
                    }
                }

            }

            // verify category ...
            if ((!retVal) || string.IsNullOrEmpty(theBuscategogy)
                || (!theBuscategogy.Equals(this.theProfinetGuid) && (!theBuscategogy.Equals(this.theProfiBusGuid))))
            {
                throw new MyException(AppErrCodes.TpfUnknownBuscategory, theBuscategogy);
            }

            this.theBusCategory = theBuscategogy;
        }

        /// <summary>
        /// Counts modules whose IsSelected is true across all subsystems, devices and modules.
        /// Example: subsystem 0 has devices with modules [selected, not] and [selected], and
        /// subsystem 1 has none selected, so the result is 2. It returns 0 when no tree has been
        /// parsed, and -1 as soon as any index lookup fails, since bResult ends every loop.
        /// </summary>
        public int GetSelectedModuleCount()
        {
            bool bResult = true;
            int iCount = 0;

            if (theSubSystemList != null)
            {
                int iIdx;
                int iNoOfSubsystems = theSubSystemList.TheSubsystemCount;

                // Each loop condition also tests bResult, so one failed GetXxxByIndex call stops
                // every level of the walk at once.
                for (iIdx = 0; (iIdx < iNoOfSubsystems) && (bResult != false); iIdx++)
                {
                    SubSystemItem theSubsysItem = null;
                    bResult = theSubSystemList.GetSubsystemItemByIndex(iIdx, out theSubsysItem);
                    if (bResult && theSubsysItem != null)
                    {
                        int iNoOfDevices = theSubsysItem.TheDeviceCount;
                        int iJdx;
                        for (iJdx = 0; (iJdx < iNoOfDevices) && (bResult != false); iJdx++)
                        {
                            DeviceItem theDeviceItem = null;
                            bResult = theSubsysItem.GetDeviceByIndex(iJdx, out theDeviceItem);
                            if (bResult && theDeviceItem != null)
                            {
                                int iNumOfModules = theDeviceItem.TheModuleCount;
                                int iMdx;
                                for (iMdx = 0; (iMdx < iNumOfModules) && (bResult != false); iMdx++)
                                {
                                    ModuleItem theModuleItem = null;
                                    bResult = theDeviceItem.GetModuleByIndex(iMdx, out theModuleItem);
                                    if (bResult && theModuleItem != null)
                                    {
                                        if (theModuleItem.IsSelected)
                                        {
                                            iCount += 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // -1 marks a failed walk and differs from 0, which means a complete walk found no
            // selection.
            if (!bResult)
            {
                iCount = -1;
            }
            return iCount;
        }

        /// <summary>
        /// Writes the indices of the first selected module in walk order (subsystem, then device,
        /// then module) into thePosition, or leaves -1,-1,-1 and throws TpfNoModuleSelected.
        /// Example: if the only selected module is module 2 of device 1 in subsystem 0, the result
        /// is (0,1,2).
        /// </summary>
        public void GetSelectedModulePath(ref TpfInstancePath thePosition)
        {
            bool bResult = false;
            bool bEntryFound = false;
            // init out parameter
            thePosition.SetModule(-1, -1, -1);

            if (theSubSystemList != null)
            {
                int iSubSysIdx = -1;
                int iDevIdx = -1;
                int iModIdx = -1;

                int iIdx;
                int iNoOfSubsystems = theSubSystemList.TheSubsystemCount;

                // bEntryFound stops the outer loops; the indices are copied before break, so the
                // loop increments that still run do not affect the result.
                for (iIdx = 0; (iIdx < iNoOfSubsystems) && (!bEntryFound); iIdx++)
                {
                    SubSystemItem theSubsysItem = null;

                    bResult = theSubSystemList.GetSubsystemItemByIndex(iIdx, out theSubsysItem);
                    if (bResult && theSubsysItem != null)
                    {
                        int iNoOfDevices = theSubsysItem.TheDeviceCount;
                        int iJdx;
                        for (iJdx = 0; (iJdx < iNoOfDevices) && (!bEntryFound); iJdx++)
                        {
                            DeviceItem theDeviceItem = null;
                            bResult = theSubsysItem.GetDeviceByIndex(iJdx, out theDeviceItem);
                            if (bResult && theDeviceItem != null)
                            {
                                int iNumOfModules = theDeviceItem.TheModuleCount;
                                int iMdx;
                                for (iMdx = 0; (iMdx < iNumOfModules) && (!bEntryFound); iMdx++)
                                {
                                    ModuleItem theModuleItem = null;
                                    bResult = theDeviceItem.GetModuleByIndex(iMdx, out theModuleItem);
                                    if (bResult && theModuleItem != null)
                                    {
                                        if (theModuleItem.IsSelected)
                                        {
                                            iSubSysIdx = iIdx;
                                            iDevIdx = iJdx;
                                            iModIdx = iMdx;
                                            bEntryFound = true;
                                            // Leaves only the module loop; the device and
                                            // subsystem loops end through their !bEntryFound
                                            // conditions.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (bEntryFound)
                {
                    thePosition.SetModule(iSubSysIdx, iDevIdx, iModIdx);
                }
            }

            // bResult holds the outcome of the last lookup only; with no tree or zero subsystems
            // it stays false, so an empty model also throws TpfNoModuleSelected.
            if (!bResult || !bEntryFound)
            {
                throw new MyException(AppErrCodes.TpfNoModuleSelected, this.TheTpfFilename);
            }
        }

        /// <summary>
        /// Looks only at the device named by the subsystem and device indices of thePosition;
        /// TheModuleIndex is ignored. On any miss it returns false and theValue stays empty.
        /// </summary>
        public bool GetDeviceParameterValueByName(TpfInstancePath thePosition, string theName, out string theValue)
        {
            bool bResult = false;
            theValue = string.Empty;

            if (theSubSystemList != null)
            {
                int iSubSysIdx = thePosition.TheSubSystemIndex;
                int iDevIdx = thePosition.TheDeviceIndex;

                DeviceItem theDeviceItem = null;
                string theParamValue = string.Empty;

                if ((GetDevice(iSubSysIdx, iDevIdx, out theDeviceItem)) && (theDeviceItem != null) &&
                    (theDeviceItem.TheParameterList.GetParameterValueByName(theName, out theParamValue)))
                {
                    theValue = theParamValue;
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Uses all three indices of thePosition; false with an empty value if the module or the
        /// parameter is missing.
        /// </summary>
        public bool GetModuleParameterValueByName(TpfInstancePath thePosition, string theName, out string theValue)
        {
            bool bResult = false;
            theValue = string.Empty;

            if (theSubSystemList != null)
            {
                int iSubSysIdx = thePosition.TheSubSystemIndex;
                int iDevIdx = thePosition.TheDeviceIndex;
                int iModuleIdx = thePosition.TheModuleIndex;

                ModuleItem theModuleItem = null;
                string theParamValue = string.Empty;

                if ((GetModule(iSubSysIdx, iDevIdx, iModuleIdx, out theModuleItem)) &&
                    (theModuleItem != null) && theModuleItem.TheParameterList.GetParameterValueByName(theName, out theParamValue))
                {
                    theValue = theParamValue;
                    bResult = true;
                }
            }

            return bResult;
        }
        // optional search at module or device level
        public bool GetParameterValueByName(TpfInstancePath thePosition, string theName, out string theValue)
        {
            bool bResult = false;

            bResult = GetModuleParameterValueByName(thePosition, theName, out theValue);
            if (!bResult) // may we found device level ...
            {
                // check whether we should search device params
                bResult = GetDeviceParameterValueByName(thePosition, theName, out theValue);

                // else: parameter not found at all ...
            }

            return bResult;
        }

        /// <summary>
        /// Reads the device-level IdentNumber and parses it as hexadecimal; a missing or empty
        /// value throws TpfAttributeNotFound, and a value that is not valid hex lets UInt32.Parse's
        /// exception pass out of the method.
        /// </summary>
        public UInt32 GetDeviceId(TpfInstancePath thePosition)
        {
            bool bResult = false;
            UInt32 theDevId = 0;
            string theDevIdValue;

            if ((theSubSystemList != null) && GetDeviceParameterValueByName(thePosition, "IdentNumber", out theDevIdValue))
            {
                // is device-id string containing '0x' chars
                if (!String.IsNullOrEmpty(theDevIdValue))
                {
                    // The prefix search ignores case, so "0x" and "0X" both work. Everything up to
                    // and including the first match is dropped before parsing, and
                    // AllowHexSpecifier does not accept the prefix itself. Example: "0x00A1"
                    // becomes "00A1", which is 161; "1A" has no prefix and parses as 26.
                    int nIdx = theDevIdValue.IndexOf("0x", StringComparison.InvariantCultureIgnoreCase);
                    if (nIdx != -1)
                    {
                        theDevIdValue = theDevIdValue.Substring(nIdx + 2);
                    }
                    theDevId = UInt32.Parse(theDevIdValue, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                    bResult = true;
                }
            }

            // communicate back ...
            if (!bResult)
            {
                throw new MyException(AppErrCodes.TpfAttributeNotFound, "IdentNumber");
            }
            else
            {
                return theDevId;
            }
        }

        /// <summary>
        /// Same hexadecimal parsing as GetDeviceId, but through GetParameterValueByName, so a
        /// module's own IdentNumber wins and the device's IdentNumber is used when the module has
        /// none.
        /// </summary>
        public UInt32 GetModuleId(TpfInstancePath thePosition)
        {
            bool bResult = false;
            UInt32 theModId = 0;
            string theModIdValue;

            if ((theSubSystemList != null) && GetParameterValueByName(thePosition, "IdentNumber", out theModIdValue))
            {
                // is device-id string containing '0x' chars
                if (!String.IsNullOrEmpty(theModIdValue))
                {
                    int nIdx = theModIdValue.IndexOf("0x", StringComparison.InvariantCultureIgnoreCase);
                    if (nIdx != -1)
                    {
                        theModIdValue = theModIdValue.Substring(nIdx + 2);
                    }
                    theModId = UInt32.Parse(theModIdValue, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                    bResult = true;
                }
            }

            // communicate back ...
            if (!bResult)
            {
                throw new MyException(AppErrCodes.TpfAttributeNotFound, "IdentNumber");
            }
            else
            {
                return theModId;
            }
        }

        /// <summary>
        /// Stores GSD-derived flags on the module at thePath; IsPackedModule, IsCompactModule and
        /// GetPackedModuleCount read them back. It returns false and changes nothing if the path
        /// does not resolve.
        /// </summary>
        public bool SetModuleGsdData(TpfInstancePath thePath, bool isCompactModule, bool isPackedModule, uint packedSize)
        {
            bool bResult = false;

            ModuleItem theModule;
            bResult = GetModule(thePath.TheSubSystemIndex, thePath.TheDeviceIndex, thePath.TheModuleIndex, out theModule);
            if ((bResult) && (theModule != null))
            {
                theModule.IsCompactModule = isCompactModule;
                theModule.IsPackedModule = isPackedModule;
                theModule.ThePackedSize = packedSize;
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Unlike SetModuleGsdData, an unresolved path throws GsdErrGetModuleData here instead of
        /// returning false.
        /// </summary>
        public bool IsPackedModule(TpfInstancePath thePath)
        {
            bool bResult = false;
            bool isPacked = false;

            ModuleItem theModule;
            bResult = GetModule(thePath.TheSubSystemIndex, thePath.TheDeviceIndex, thePath.TheModuleIndex, out theModule);
            if ((bResult) && (theModule != null))
            {
                isPacked = theModule.IsPackedModule;
                bResult = true;
            }

            if (!bResult)
            {
                throw new MyException(AppErrCodes.GsdErrGetModuleData, string.Empty);
            }
            else
            {
                if (bResult)
                    return isPacked;
                else return false;
            }
        }

        /// <summary>
        /// An unresolved path throws GsdErrGetModuleData; otherwise it returns the flag stored by
        /// SetModuleGsdData.
        /// </summary>
        public bool IsCompactModule(TpfInstancePath thePath)
        {
            bool bResult = false;
            bool isCompact = false;

            ModuleItem theModule;
            bResult = GetModule(thePath.TheSubSystemIndex, thePath.TheDeviceIndex, thePath.TheModuleIndex, out theModule);
            if ((bResult) && (theModule != null))
            {
                isCompact = theModule.IsCompactModule;
                bResult = true;
            }

            if (!bResult)
            {
                throw new MyException(AppErrCodes.GsdErrGetModuleData, string.Empty);
            }
            else
            {
                return isCompact;
            }
        }

        /// <summary>
        /// Returns ThePackedSize of the resolved module; the initial 1 is only a placeholder,
        /// replaced on success, and an unresolved path throws GsdErrGetModuleData.
        /// </summary>
        public uint GetPackedModuleCount(TpfInstancePath thePath)
        {
            uint packedModuleCount = 1;
            bool bResult = false;

            ModuleItem theModule;
            bResult = GetModule(thePath.TheSubSystemIndex, thePath.TheDeviceIndex, thePath.TheModuleIndex, out theModule);
            if ((bResult) && (theModule != null))
            {
                packedModuleCount = theModule.ThePackedSize;
                bResult = true;
            }

            if (!bResult)
            {
                throw new MyException(AppErrCodes.GsdErrGetModuleData, string.Empty);
            }
            else
            {
                return packedModuleCount;
            }
        }

        /// <summary>
        /// A module index of -1 selects the device's parameter list, and any other value selects
        /// that module's list with no fallback to the device. theCount stays 0 when a lookup fails.
        /// </summary>
        public bool GetParameterCountByName(TpfInstancePath thePosition, string theName, out uint theCount)
        {
            bool bResult = false;

            theCount = 0;

            if (theSubSystemList != null)
            {
                int iSubSysIdx = thePosition.TheSubSystemIndex;
                int iDevIdx = thePosition.TheDeviceIndex;

                SubSystemItem theSubsysItem = null;
                bResult = this.theSubSystemList.GetSubsystemItemByIndex(iSubSysIdx, out theSubsysItem);
                if (bResult && (theSubsysItem != null))
                {
                    DeviceItem theDeviceItem = null;
                    bResult = theSubsysItem.GetDeviceByIndex(iDevIdx, out theDeviceItem);
                    if (bResult && (theDeviceItem != null))
                    {
                        if (thePosition.TheModuleIndex != -1)
                        {
                            ModuleItem theModuleItem = null;
                            bResult = theDeviceItem.GetModuleByIndex(thePosition.TheModuleIndex, out theModuleItem);
                            if (bResult && (theModuleItem != null))
                            {
                                bResult = theModuleItem.TheParameterList.GetParameterCountByName(theName, out theCount);
                            }
                        }
                        else
                        {
                            bResult = theDeviceItem.TheParameterList.GetParameterCountByName(theName, out theCount);
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Picks the parameter list in the same way as GetParameterCountByName, module list unless
        /// TheModuleIndex is -1, and passes theIndex through to that list's lookup.
        /// </summary>
        public bool GetParameterValueByNameAndIndex(TpfInstancePath thePosition, string theName, uint theIndex, out string theValue)
        {
            theValue = string.Empty;

            int iSubSysIdx = thePosition.TheSubSystemIndex;
            int iDevIdx = thePosition.TheDeviceIndex;

            SubSystemItem theSubsysItem = null;
            bool bResult = theSubSystemList.GetSubsystemItemByIndex(iSubSysIdx, out theSubsysItem);
            if (bResult && (theSubsysItem != null))
            {
                DeviceItem theDeviceItem = null;
                bResult = theSubsysItem.GetDeviceByIndex(iDevIdx, out theDeviceItem);
                if (bResult && (theDeviceItem != null))
                {
                    if (thePosition.TheModuleIndex != -1)
                    {
                        ModuleItem theModuleItem = null;
                        bResult = theDeviceItem.GetModuleByIndex(thePosition.TheModuleIndex, out theModuleItem);
                        if (bResult && (theModuleItem != null))
                        {
                            bResult = theModuleItem.TheParameterList.GetParameterValueByNameAndIndex(theName, theIndex, out theValue);
                        }
                    }
                    else
                    {
                        bResult = theDeviceItem.TheParameterList.GetParameterValueByNameAndIndex(theName, theIndex, out theValue);
                    }
                }
            }

            return bResult;
        }
        #endregion public methods

        #region private methods

        /// <summary>
        /// Runs "//@" plus the name, which matches the first attribute with that name anywhere in
        /// the document in document order, whatever element carries it. Never returns false: a
        /// missing attribute, or a document without children, throws TpfAttributeNotFound.
        /// </summary>
        private bool GetGeneralInfo(string strSearchItem, out string strReturn)
        {
            bool retVal = false;
            strReturn = string.Empty;

            try
            {
                if (theTpfDocument != null && theTpfDocument.HasChildNodes)
                {
                    XmlNode theGenInfoNode = this.theTpfDocument.DocumentElement.SelectSingleNode("//@" + strSearchItem, this.nsmngr);

                    if (theGenInfoNode != null)
                    {
                        strReturn = theGenInfoNode.InnerText;
                        retVal = true;
                    }
                }
            }
            catch (System.Xml.XPath.XPathException theXpathException)
            {
                retVal = false;

                Exception theXpathEx = theXpathException.GetBaseException();
                this.theManager.SetException(ref theXpathEx, AppErrCodes.UnknownError, "GetGeneralInfo()");
            }

            if (!retVal)
            {
                throw new MyException(AppErrCodes.TpfAttributeNotFound, strSearchItem);
            }

            return retVal;
        }

        /// <summary>
        /// Calls theSubSystemList directly, so ParseTpfFile must have built the list first; it
        /// returns true only when the subsystem, device and module all resolve.
        /// </summary>
        private bool GetModule(int theSubSystemIdx, int theDeviceIdx, int theModuleIdx, out ModuleItem theModule)
        {
            bool bResult = false;
            theModule = null;

            SubSystemItem theSubsysItem = null;
            bool bSubSysDataAvailable = theSubSystemList.GetSubsystemItemByIndex(theSubSystemIdx, out theSubsysItem);
            if (bSubSysDataAvailable && (theSubsysItem != null))
            {
                DeviceItem theDeviceItem = null;
                bool bDeviceDataAvailable = theSubsysItem.GetDeviceByIndex(theDeviceIdx, out theDeviceItem);
                if (bDeviceDataAvailable && (theDeviceItem != null))
                {
                    ModuleItem theModuleItem = null;
                    bool bModuleDataAvailable = theDeviceItem.GetModuleByIndex(theModuleIdx, out theModuleItem);
                    if (bModuleDataAvailable && (theModuleItem != null))
                    {
                        theModule = theModuleItem;
                        bResult = true;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Unlike GetModule, this tolerates a missing subsystem list and then just returns false.
        /// </summary>
        private bool GetDevice(int theSubSystemIdx, int theDeviceIdx, out DeviceItem theDevice)
        {
            bool bResult = false;
            bool bDeviceDataAvailable = false;
            theDevice = null;

            if (theSubSystemList != null)
            {
                SubSystemItem theSubsysItem = null;
                bResult = theSubSystemList.GetSubsystemItemByIndex(theSubSystemIdx, out theSubsysItem);
                if (bResult && (theSubsysItem != null))
                {
                    DeviceItem theDeviceItem = null;
                    bResult = theSubsysItem.GetDeviceByIndex(theDeviceIdx, out theDeviceItem);
                    if (bResult && (theDeviceItem != null))
                    {
                        theDevice = theDeviceItem;
                        bDeviceDataAvailable = true;
                    }
                }
            }

            // Returns true only when both index lookups succeeded and produced a non-null device.
            if (bResult)
            {
                return bDeviceDataAvailable;
            }
            return false;
        }

        #endregion private methods

        /// <summary>
        /// Yields 0 for an index that does not resolve, the same as for a subsystem with no
        /// devices; it needs a parsed subsystem list.
        /// </summary>
        public int GetNumOfDevices(int theSubSystemIdx)
        {
            int theNumOfDevices = 0;

            SubSystemItem theSubSystem;
            if (theSubSystemList.GetSubsystemItemByIndex(theSubSystemIdx, out theSubSystem) && (theSubSystem != null))
            {
                theNumOfDevices = theSubSystem.TheDeviceCount;
            }

            return theNumOfDevices;
        }

        /// <summary>
        /// Yields 0 when the device does not resolve, so callers cannot tell an invalid path from a
        /// device with no modules.
        /// </summary>
        public int GetNumOfModules(int theSubSystemIdx, int theDeviceIdx)
        {
            int theNumOfModules = 0;

            DeviceItem theDevice;
            if (GetDevice(theSubSystemIdx, theDeviceIdx, out theDevice) && (theDevice != null))
            {
                theNumOfModules = theDevice.TheModuleCount;
            }

            return theNumOfModules;
        }

        /// <summary>
        /// How deep the name comes from depends on which indices are -1: all three set gives the
        /// module name, module -1 gives the device name, device -1 gives the subsystem name, and
        /// subsystem -1 gives false with an empty name.
        /// </summary>
        public bool GetInstanceName(TpfInstancePath thePath, out string theName)
        {
            bool bResult = false;
            theName = string.Empty;

            if ((thePath.TheSubSystemIndex != -1) && (thePath.TheDeviceIndex != -1) && (thePath.TheModuleIndex != -1))
            {
                ModuleItem theModule;
                if (GetModule(thePath.TheSubSystemIndex, thePath.TheDeviceIndex, thePath.TheModuleIndex, out theModule)
                    && (theModule != null))
                {
                    theName = theModule.TheName;
                    bResult = true;
                }

            }
            else if ((thePath.TheSubSystemIndex != -1) && (thePath.TheDeviceIndex != -1))
            {
                DeviceItem theDevice;
                if (GetDevice(thePath.TheSubSystemIndex, thePath.TheDeviceIndex, out theDevice) && (theDevice != null))
                {
                    theName = theDevice.TheName;
                    bResult = true;
                }
            }
            else
            {
                SubSystemItem theSubSystem;
                if ((thePath.TheSubSystemIndex != -1) && (this.theSubSystemList.GetSubsystemItemByIndex(thePath.TheSubSystemIndex, out theSubSystem))
                    && (theSubSystem != null))
                {
                    theName = theSubSystem.TheName;
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Edits the parsed tree that every index-based lookup reads, so TpfInstancePath values
        /// taken before the removal may point at different modules afterwards; false if the device
        /// does not resolve.
        /// </summary>
        public bool RemoveModule(int theSubSystemIdx, int theDeviceIdx, int theModuleIdx)
        {
            bool bResult = false;

            DeviceItem theDevice;
            if (GetDevice(theSubSystemIdx, theDeviceIdx, out theDevice) && (theDevice != null))
            {
                bResult = theDevice.TheModuleList.RemoveModuleAt(theModuleIdx);
            }

            return bResult;
        }
    }
}
