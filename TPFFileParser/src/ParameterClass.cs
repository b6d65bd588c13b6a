/*
 * Holds named string parameters read from XML. ParameterItem reads one Name and Value pair, and
 * ParameterList collects these pairs from a ParameterList element and looks them up by name.
 * SortModulesClass orders ModuleItem objects by the numeric value of their Slot parameter. Name
 * lookups ignore case under the invariant culture, and the first match wins, so a later item with
 * the same name is reached only through GetParameterValueByNameAndIndex. Slot text containing "0x"
 * is read as hexadecimal, other text as decimal.
 */
#region

using System;
using System.Collections;
using System.Xml;
using System.Globalization;
using System.Xml.XPath;
using ExecutionManager;

#endregion

namespace TPFFileParser
{
    public class ParameterItem
    {
        /// <summary>
        /// Both stay null until Initialize finds the matching attributes.
        /// </summary>
        private string theName;
        private string theValue;

        #region Publics

        public string TheValue
        {
            get
            {
                return theValue;
            }
        }

        public string TheName
        {
            get
            {
                return theName;
            }
        }

        /// <summary>
        /// The method Initializes an Instance
        /// of this class.
        /// </summary>
        public bool Initialize(XmlNamespaceManager theNameSpaceMng, XmlNode theParameterNode, ReportManager theManager)
        {
            // Becomes true only when the element name contains ParameterItem and both Name and
            // Value attributes exist; a missing attribute returns false without recording an
            // error.
            bool bStatus = false;


            if (theParameterNode == null)
            {
                throw new ArgumentNullException("theParameterNode");
            }

            if (theManager == null)
            {
                throw new ArgumentNullException("theManager");
            }

            if (theManager.IsError)
            {
                return theManager.IsOk;
            }

            try
            {
                // traverse the xml structure
                if (theParameterNode.Name.Contains("ParameterItem"))
                {
                    XmlNode parameterNameAtt = theParameterNode.SelectSingleNode("@Name", theNameSpaceMng);

                    if (parameterNameAtt != null)
                    {
                        // get the parameter name from here
                        theName = parameterNameAtt.Value;

                        XmlNode parameterValueAtt = theParameterNode.SelectSingleNode("@Value", theNameSpaceMng);

                        if (parameterValueAtt != null)
                        {
                            // get the parameter value from here
                            theValue = parameterValueAtt.Value;

                            bStatus = true;
                        }
                    }
                }
            }
            catch(XPathException ex)
            {
                bStatus = false;
                Exception myEx = ex.GetBaseException();

                // Save the error and get out
                theManager.SetException(ref myEx, AppErrCodes.TpfErrParseFile, "ParameterItem::Initialize ()");
            }

            // Unlike the other parsers, this returns bStatus alone without checking the manager.
            return bStatus;
        }
        #endregion
    }

    internal class ParameterList	
    {
        /// <summary>
        /// Holds only ParameterItem objects, in document order.
        /// </summary>
        private ArrayList theParameterList = new ArrayList();

        #region Publics

        public int TheParameterCount
        {
            get
            {
                return theParameterList.Count;
            }
        }

        public bool Initialize(XmlNamespaceManager theNameSpaceMng, XmlNode theParameterListNode, ReportManager theManager)
        {
            // An empty or misnamed ParameterList leaves this false, so the owning DeviceItem or
            // ModuleItem fails too.
            bool bStatus = false;

            if(theParameterListNode == null)
            {
                throw new ArgumentNullException("theParameterListNode", "Method ParameterList::Initialize ()");
            }

            if (theManager == null)
            {
                throw new ArgumentNullException("theManager", "Method ParameterList::Initialize ()");
            }

            if (theManager.IsError)
            {
                return theManager.IsOk;
            }

            try
            {
                // traverse the xml structure

                if (theParameterListNode.Name.Contains("ParameterList"))
                {
                    // Only direct ParameterItem children in the tpf namespace are read.
                    XmlNodeList parameters = theParameterListNode.SelectNodes("tpf:ParameterItem", theNameSpaceMng);

                    foreach (XmlNode theParamItm in parameters)
                    {
                        ParameterItem newParam = new ParameterItem();

                        bStatus = newParam.Initialize(theNameSpaceMng, theParamItm, theManager);
                        
                        if (bStatus == false)
                        {
                            break;
                        }

                        // Items parsed before a failing one are kept.
                        theParameterList.Add(newParam);
                    }
                }
            }
            catch(XPathException ex)
            {
                bStatus = false;
                Exception myEx = ex.GetBaseException();

                // Save the error and get out
                theManager.SetException(ref myEx, AppErrCodes.TpfErrParseFile, "ParameterList::Initialize ()");
            }

            return (bStatus && theManager.IsOk);
        }

        /// <summary>
        /// Returns the parameter item at a specified index
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public bool GetParameterItemByIndex(int theIndex, out ParameterItem theParamItem)    
		{
			theParamItem = null;
            bool retVal;

			// Indexes at or above the count throw; negative ones reach the ArrayList indexer,
			// which throws ArgumentOutOfRangeException.
			if ( theIndex < TheParameterCount )
			{
                theParamItem = theParameterList[theIndex] as ParameterItem;
                retVal = true;
			}
			else
			{
				throw new ArgumentOutOfRangeException("theIndex");
			}

            return retVal;
		}

        /// <summary>
        /// Returns true with the value of the first item whose name matches, ignoring case, and
        /// otherwise false with an empty string. Example: items Slot=3 and slot=5 give 3 for
        /// "SLOT". An empty list returns false because bStatus never becomes true.
        /// </summary>
        public bool GetParameterValueByName(string theName, out string theValue)
        {
            bool bStatus = false;
            bool foundIt = false;
            theValue = "";

            if (theParameterList != null)
            {
                int paramCount = TheParameterCount;

                for (int ctr =0; ctr < paramCount; ctr++)
                {
                    ParameterItem currentParamItem;
                    bStatus = GetParameterItemByIndex(ctr, out currentParamItem);

                    if (bStatus)
                    {
                        if (currentParamItem != null)
                        {
                            if (
                                string.Compare(currentParamItem.TheName, theName, true, CultureInfo.InvariantCulture)
                                == 0
                                )
                            {
                                theValue = currentParamItem.TheValue;
                                foundIt = true;
                                break;
                            }
                        }
                    }
                }
            }

            // Inside the loop bounds every index lookup succeeds, so this check only changes the
            // result for an empty list.
            if (bStatus)
            {
                return foundIt;
            }

            return false;
        }

        /// <summary>
        /// Counts items whose name matches, ignoring case; an empty list returns true with
        /// ParamCount 0.
        /// </summary>
        public bool GetParameterCountByName(string theName, out uint ParamCount)
        {
            bool bStatus = true;
            ParamCount = 0;

            int paramCount = TheParameterCount;

            for (int ctr = 0; ctr < paramCount && bStatus != false; ctr++)
            {
                ParameterItem currentParamItem;
                bStatus = GetParameterItemByIndex(ctr, out currentParamItem);

                if (bStatus)
                {
                    if (currentParamItem != null)
                    {
                        if (
                            string.Compare(currentParamItem.TheName, theName, true, CultureInfo.InvariantCulture)
                            == 0
                            )
                        {
                            ParamCount++;
                        }
                    }
                }
            }

            return bStatus;
        }

        /// <summary>
        /// Gets the value of the zero-based theIndex-th item with a matching name. Example: items
        /// Slot=1, Mode=A and Slot=4 with index 1 give 4. When there are fewer matches, the method
        /// still returns true and theValue stays empty, so the return value does not show whether a
        /// match was found.
        /// </summary>
        public bool GetParameterValueByNameAndIndex(string theName, uint theIndex, out string theValue)
        {
            bool bStatus = true;
            int paramCounter = 0;
            theValue = "";
            int paramCount = TheParameterCount;

            if (theParameterList != null)
            {
                for (int ctr = 0; (ctr < paramCount) && (bStatus != false); ctr++)
                {
                    ParameterItem currentParamItem;
                    bStatus = GetParameterItemByIndex(ctr, out currentParamItem);

                    if (bStatus)
                    {
                        if (currentParamItem != null)
                        {
                            if (
                                string.Compare
                                    (currentParamItem.TheName, theName, true, CultureInfo.InvariantCulture) == 0
                                )
                            {
                                if (paramCounter == theIndex)
                                {
                                    theValue = currentParamItem.TheValue;
                                    break;
                                }

                                paramCounter++;
                            }
                        }
                    }
                }
            }

            return bStatus;
        }
        #endregion
    }

    /// <summary>
    /// An IComparer for ArrayList.Sort that orders ModuleItem objects by ascending numeric Slot
    /// value.
    /// </summary>
    public class SortModulesClass : IComparer
    {
        #region IComparer Members
        int IComparer.Compare(Object x, Object y)
        {
            int retVal = 0;
            // This becomes true only when both objects are ModuleItems with non-empty Slot values;
            // any other pair throws MyException with TpfErrSortModules.
            bool foundSlots = false;

            if (x != null && y != null)
            {
                ModuleItem item1 = x as ModuleItem;
                ModuleItem item2 = y as ModuleItem;
                string sItem1, sItem2;

                if (
                    item1 != null && item2 != null &&
                    item1.TheParameterList.GetParameterValueByName("Slot", out sItem1) &&
                    item2.TheParameterList.GetParameterValueByName("Slot", out sItem2)
                    && (string.IsNullOrEmpty(sItem1) == false) && (string.IsNullOrEmpty(sItem2) == false)
                    )
                {
                    int iItem1;
                    int iItem2;

                    // Example: "0x10" drops the prefix and parses "10" as hex, giving 16, while
                    // "10" parses as decimal 10, so these two compare as 1. Text after "0x" that
                    // is not valid hex throws FormatException.
                    int idx = sItem1.IndexOf("0x", StringComparison.Ordinal);
                    if (idx != -1)
                    {
                        sItem1 = sItem1.Substring(idx + "0x".Length);
                        iItem1 = int.Parse(sItem1, NumberStyles.HexNumber);
                    }
                    else
                    {
                        iItem1 = int.Parse(sItem1, NumberStyles.Number, CultureInfo.InvariantCulture);
                    }
                    
                    idx = sItem2.IndexOf("0x", StringComparison.Ordinal);
                    if (idx != -1)
                    {
                        sItem2 = sItem2.Substring(idx + "0x".Length);
                        iItem2 = int.Parse(sItem2, NumberStyles.HexNumber);
                    }
                    else
                    {
                        iItem2 = int.Parse(sItem2, NumberStyles.Number, CultureInfo.InvariantCulture);
                    }

                    // Equal slots compare as 0, and ModuleList's uniqueness check later rejects
                    // them.
                    if (iItem1 == iItem2)
                    {
                        retVal = 0;
                    }
                    else if (iItem1 < iItem2)
                    {
                        retVal = -1;
                    }
                    else if (iItem1 > iItem2)
                    {
                        retVal = 1;
                    }

                    foundSlots = true;
                }
            }

            if (foundSlots == false)
            {
                throw new MyException(AppErrCodes.TpfErrSortModules, string.Empty);
            }

            return retVal;
        }

        #endregion
    }
}
