/*
 * Parses one bitEnum element into a numeric value, a default flag and a label in the culture held
 * by DtdParser.theFdcmlFileCulture. A missing value or default attribute throws MyException, while
 * a missing label is reported to theManager and returns false.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;

using ExecutionManager;

namespace FdcmlParser
{
    internal class EnumEntry
    {
        private string enumEntryLabel;
        private uint enumEntryValue;
        private bool bIsDefaultParam = false;

        public EnumEntry()
        {
        }

        /// <summary>
        /// Steps run in order: value, then default, then label. A failure at one step leaves the
        /// later fields unset.
        /// </summary>
        public bool Initialize(XmlNode theEnumEntryNode, XmlNamespaceManager nsMgr, ReportManager theManager)
        {
            bool bRes = true;

            if (theEnumEntryNode == null)
            {
                throw new ArgumentNullException(nameof(theEnumEntryNode));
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
                XmlNode bitEnumValueAttributeNode = theEnumEntryNode.SelectSingleNode("./@value");
                if (bitEnumValueAttributeNode != null)
                {
                    // Decimal parse in invariant culture, e.g. "3" gives 3; FormatException and
                    // OverflowException are not caught in this method.
                    enumEntryValue = UInt32.Parse(bitEnumValueAttributeNode.Value, CultureInfo.InvariantCulture);
                    XmlNode bitEnumDefaultAttributeNode = theEnumEntryNode.SelectSingleNode("./@default");
                    if (bitEnumDefaultAttributeNode != null)
                    {
                        string defaultParamValue = bitEnumDefaultAttributeNode.Value;
                        // The comparison ignores case, so "YES" or "Yes" mark the default. Any
                        // other value, including "true", leaves the flag false.
                        if (String.Compare(defaultParamValue, "yes", true, CultureInfo.InvariantCulture) == 0)
                        {
                            bIsDefaultParam = true;
                        }

                        // The culture's IETF tag is lowercased before matching, e.g. en-US becomes
                        // en-us, and the XPath comparison is exact, so the label's xml:lang must
                        // be written in lowercase to match.
                        XmlNode bitEnumLabelAttributeNode = theEnumEntryNode.SelectSingleNode("./label[@xml:lang='" + DtdParser.theFdcmlFileCulture.IetfLanguageTag.ToLower(CultureInfo.InvariantCulture) + "']", nsMgr);
                        if (bitEnumLabelAttributeNode != null)
                        {
                            enumEntryLabel = bitEnumLabelAttributeNode.InnerText;
                        }
                        else
                        {
                            // A missing label does not throw: the error code is set on theManager
                            // and the entry returns false, which makes EnumParameter stop its loop
                            // and throw.
                            bRes = false;
                            theManager.SetErrorCode(AppErrCodes.FdcmlErrParseFile, "CEnumEntry::Initialize ()");
                        }
                    }
                    else
                    {
                        throw new MyException(AppErrCodes.FdcmlErrReadNode, "@default");
                    }
                }
                else
                {
                    throw new MyException(AppErrCodes.FdcmlErrReadNode, "@value");
                }
            }
            catch (XPathException exception)
            {
                Exception theInnerException = exception.GetBaseException();
                theManager.SetException(ref theInnerException, AppErrCodes.FdcmlErrParseFile, "CEnumEntry::Initialize ()");
            }


            return (bRes && theManager.IsOk);
        }

        public string TheEnumEntryLabel
        {
            get { return (enumEntryLabel); }
        }

        public uint TheEnumEntryValue
        {
            get { return (enumEntryValue); }
        }

        public bool IsDefaultParamValue
        {
            get { return (bIsDefaultParam); }
        }
    } // EnumEntry
}
