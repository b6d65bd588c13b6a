/*
 * Builds an enumeration parameter. After the base Parameter setup, each bitEnum child is parsed
 * into an EnumEntry and kept in enumEntryList, and the entry flagged as default supplies
 * TheDefaultValue. GetEnumEntryByValue later maps a raw value back to its label by scanning that
 * list.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;

using ExecutionManager;

namespace FdcmlParser
{
    public class EnumParameter : Parameter
    {
        private System.Collections.ArrayList enumEntryList = new System.Collections.ArrayList();

        public EnumParameter()
        {
        }

        /// <summary>
        /// A failed parse never comes back as false. Any failure, whether from the base, an entry
        /// or an XPath error, ends in MyException, so a normal return equals theManager.IsOk.
        /// </summary>
        public bool Initialize(XmlNode theParameterNode, XmlNamespaceManager nsMgr, ReportManager theManager)
        {
            bool bRes = false;

            if (theParameterNode == null)
            {
                throw new ArgumentNullException(nameof(theParameterNode));
            }
            if (nsMgr == null)
            {
                throw new ArgumentNullException(nameof(nsMgr));
            }
            if (theManager == null)
            {
                throw new ArgumentNullException(nameof(theManager));
            }

            try
            {
                bRes = base.Initialize(theParameterNode, nsMgr, theManager);

                if (bRes)
                {
                    XmlNodeList enumEntryNodeList = theParameterNode.SelectNodes("./bitEnum");
                    if (enumEntryNodeList != null)
                    {
                        // Entries are read in document order. The first failing entry stops the
                        // loop before it is added, and entries already added stay in the list.
                        foreach (XmlNode enumEntryNode in enumEntryNodeList)
                        {
                            EnumEntry theEnumEntry = new EnumEntry();
                            bRes = theEnumEntry.Initialize(enumEntryNode, nsMgr, theManager);
                            if (!bRes)
                            {
                                break; // Fault occured --> Leave loop!
                            }

                            // When several entries are flagged as default, each one overwrites
                            // TheDefaultValue, so the last one in document order wins.
                            if (theEnumEntry.IsDefaultParamValue)
                            {
                                TheDefaultValue = theEnumEntry.TheEnumEntryValue;
                            }
                            enumEntryList.Add(theEnumEntry);
                        }
                    }
                    else
                    {
                        throw new MyException(AppErrCodes.FdcmlErrReadNode, "./bitEnum");
                    }
                }
            }
            catch (XPathException exception)
            {
                bRes = false;
                Exception theInnerException = exception.GetBaseException();
                theManager.SetException(ref theInnerException, AppErrCodes.FdcmlErrParseFile, "CEnumParameter::Initialize ()");
            }

            if (!bRes)
            {
                throw new MyException(AppErrCodes.FdcmlErrParseFile, "CEnumParameter::Initialize ()");
            }

            return (bRes && theManager.IsOk);
        }

        /// <summary>
        /// Linear scan in insertion order where the first entry with a matching value wins, e.g.
        /// value 2 with entries 1 and 2 returns the second entry's label. On no match the result is
        /// false and enumEntryText is an empty string.
        /// </summary>
        public bool GetEnumEntryByValue(uint enumEntryValue, out string enumEntryText)
        {
            bool bRes = false;
            enumEntryText = "";

            if (enumEntryList != null)
            {
                foreach (EnumEntry theEnumEntry in enumEntryList)
                {
                    if ((theEnumEntry != null) && (theEnumEntry.TheEnumEntryValue == enumEntryValue))
                    {
                        enumEntryText = theEnumEntry.TheEnumEntryLabel;
                        bRes = true;
                        break;
                    }
                }
            }
            return (bRes);
        }

        /// <summary>
        /// Returns the list object itself, so changes a caller makes to it change this parameter's
        /// entries.
        /// </summary>
        public ArrayList EnumEntryList
        {
            get { return (enumEntryList); }
        }
    } // CEnumParameter
}
