/*
 * Collects every tpf:DeviceItem child of a DeviceList element as a DeviceItem, in document order,
 * and hands them out by index. Parsing stops at the first device that fails, and devices parsed
 * before it stay in the list.
 */
#region

using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using ExecutionManager;

#endregion

namespace TPFFileParser
{
    public class DeviceList
    {
        /// <summary>
        /// Holds only DeviceItem objects, each added after it parsed successfully.
        /// </summary>
        private readonly ArrayList theDeviceList = new ArrayList();

        #region Publics

        public int TheDeviceCount
        {
            get
            {
                return theDeviceList.Count;
            }
        }

        /// <summary>
        /// The method Initializes an Instance
        /// of this class.
        /// </summary>
        public bool Initialize(XmlNamespaceManager namespaceManager, XmlNode theDeviceListNode, ReportManager theManager)
        {
            // Stays false when the element name lacks DeviceList or there are no DeviceItem
            // children, so an empty device list fails Initialize although no error is recorded.
            bool bStatus = false;

            if (theDeviceListNode == null)
            {
                throw new ArgumentNullException("theDeviceListNode");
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

                if (theDeviceListNode.Name.Contains("DeviceList"))
                {
                    XmlNodeList devices = theDeviceListNode.SelectNodes("tpf:DeviceItem", namespaceManager);

                    foreach (XmlNode theDevItm in devices)
                    {
                        DeviceItem newDevice = new DeviceItem();


                        bStatus = newDevice.Initialize(namespaceManager, theDevItm, theManager);

                        // A failed device is not added, and the loop ends at that first failure.
                        if (bStatus)
                        {
                            theDeviceList.Add(newDevice);
                        }

                        if (bStatus == false)
                        {
                            break;
                        }
                    }
                }
            }
            catch (XPathException ex)
            {
                bStatus = false;
                Exception myEx = ex.GetBaseException();

                // Save the error and get out
                theManager.SetException(ref myEx, AppErrCodes.TpfErrParseFile, "DeviceList::bInitialize ()");
            }
            return (bStatus && theManager.IsOk);
        }

        /// <summary>
        /// Returns the device object at a specified index
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public bool GetDeviceByIndex(int theIndex, out DeviceItem theDevice)
        {
            theDevice = null;
            bool retVal;

            // Indexes at or above TheDeviceCount throw; a negative index reaches the ArrayList
            // indexer, which also throws ArgumentOutOfRangeException.
            if (theIndex < TheDeviceCount)
            {
                // The cast cannot yield null for an index in range, because only DeviceItem
                // objects are ever added.
                theDevice = theDeviceList[theIndex] as DeviceItem;
                retVal = true;
            }
            else
            {
                throw new ArgumentOutOfRangeException("theIndex");
            }

            return retVal;
        }

        #endregion
    }
}
