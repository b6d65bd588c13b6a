/*
 * Reads a parameter node's identity and position from its uniqueID, address and bitLength
 * attributes. It also holds record-data offsets and a module index that other code sets through
 * properties. Initialize must run before TheUniqueId, TheBitOffset and TheBitLength hold parsed
 * values; until then they are null, 0 and 0. Format and XPath failures are reported to the shared
 * ReportManager rather than thrown, while a missing attribute raises MyException.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using ExecutionManager;

namespace FdcmlParser
{
    public class BaseObject
    {
        private const string XmlNodeUniqueIdName = "./@uniqueID";
        private const string XmlNodeBitAddress = "./@address";
        private const string XmlNodeBitLength = "./@bitLength";

        private string theUniqueId;
        private uint theBitOffset;
        private uint theBitLength;

        /// <summary>
        /// Both record-data offsets start at -1 and change only through their setters; this class
        /// never computes them.
        /// </summary>
        private int theRecordDataByteOffset = -1;
        private int theRecordDataBitOffset = -1;
        private uint theModuleIndex;

        public uint TheModuleIndex
        {
            get { return theModuleIndex; }
            set { theModuleIndex = value; }
        }

        public string TheUniqueId
        {
            get { return theUniqueId; }
        }

        public uint TheBitOffset
        {
            get { return theBitOffset; }
        }

        public uint TheBitLength
        {
            get { return theBitLength; }
        }

        public int TheRecordDataByteOffset
        {
            get { return theRecordDataByteOffset; }
            set { theRecordDataByteOffset = value; }
        }

        public int TheRecordDataBitOffset
        {
            get { return theRecordDataBitOffset; }
            set { theRecordDataBitOffset = value; }
        }

        /// <summary>
        /// Returns true only when uniqueID, address and bitLength were all read and theManager
        /// still reports IsOk afterwards.
        /// </summary>
        public bool Initialize(XmlNode theParameterNode, ReportManager theManager)
        {
            bool bRes = false;
            if (theParameterNode == null)
            {
                throw new ArgumentNullException(nameof(theParameterNode));
            }

            if (theManager == null)
            {
                throw new ArgumentNullException(nameof(theManager));
            }

            // When theManager already holds an error, the node is not read and the manager's IsOk
            // value is returned as is.
            if (theManager.IsError)
            {
                return theManager.IsOk;
            }

            try
            {
                XmlNode uniqueIdAttributeNode = theParameterNode.SelectSingleNode(XmlNodeUniqueIdName);
                if (uniqueIdAttributeNode != null)
                {
                    theUniqueId = uniqueIdAttributeNode.Value;
                    // An empty uniqueID leaves bRes false and skips the other attributes without
                    // throwing or reporting, so the call returns false with offset and length
                    // unchanged.
                    if (!string.IsNullOrEmpty(theUniqueId))
                    {
                        XmlNode bitOffsetAttributeNode = theParameterNode.SelectSingleNode(XmlNodeBitAddress);
                        if (bitOffsetAttributeNode != null)
                        {
                            // The address is parsed as a decimal number in invariant culture, e.g.
                            // "24" gives 24. A non-numeric value raises FormatException, which is
                            // handled below. A value above uint.MaxValue raises OverflowException,
                            // which neither catch handles.
                            theBitOffset = Convert.ToUInt32(bitOffsetAttributeNode.Value, CultureInfo.InvariantCulture);
                            XmlNode bitLengthAttributeNode = theParameterNode.SelectSingleNode(XmlNodeBitLength);
                            if (bitLengthAttributeNode != null)
                            {
                                theBitLength = Convert.ToUInt32(bitLengthAttributeNode.Value, CultureInfo.InvariantCulture);
                                bRes = true;
                            }
                            else
                            {
                                throw new MyException(AppErrCodes.FdcmlErrReadNode, "@bitLength");
                            }
                        }
                        else
                        {
                            throw new MyException(AppErrCodes.FdcmlErrReadNode, "@address");
                        }
                    }
                }
                else
                {
                    throw new MyException(AppErrCodes.FdcmlErrReadNode, "@uniqueID");
                }
            }
            catch (FormatException formatException)
            {
                bRes = false;
                Exception theInnerException = formatException.GetBaseException();
                theManager.SetException(ref theInnerException, AppErrCodes.FdcmlErrParseFile, "Method CBaseObject::Initialize ()");
            }
            catch (XPathException xpathException)
            {
                bRes = false;
                Exception theInnerException = xpathException.GetBaseException();
                theManager.SetException(ref theInnerException, AppErrCodes.FdcmlErrParseFile, "Method CBaseObject::Initialize ()");
            }

            return (bRes) && theManager.IsOk;
        }
    }
}
