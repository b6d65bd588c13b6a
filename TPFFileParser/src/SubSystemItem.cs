/*
 * Reads one SubsystemItem element into a name, an optional bus category and a required device
 * list, then hands out the parsed devices by index. Initialize passes the DeviceList child to
 * DeviceList.Initialize, which builds DeviceItem objects. All of these levels share one
 * ReportManager.
 */
#region

using System;
using System.Xml;
using System.Xml.XPath;
using ExecutionManager;

#endregion

namespace TPFFileParser
{
    public class SubSystemItem
    {
        /// <summary>
        /// Filled from the required tpf:DeviceList child.
        /// </summary>
        private DeviceList theDeviceList = new DeviceList();
        private string theName = string.Empty;
        /// <summary>
        /// Stays empty when the BusCategory attribute is absent; its text is not checked.
        /// </summary>
        private string theBuscategory = string.Empty;

        #region Publics
        public string TheName
        {
            get
            {
                return theName;
            }
        }

        /// <summary>
        /// Counts the devices parsed so far; after a failed Initialize it may hold only the devices
        /// before the failing one.
        /// </summary>
        public int TheDeviceCount
        {
            get
            {
                return theDeviceList.TheDeviceCount;
            }
        }

        public string TheBuscategory
        {
            get
            {
                return theBuscategory;
            }
        }

        /// <summary>
        /// The method Initializes an Instance
        /// of this class.
        /// </summary>
        public bool Initialize(XmlNamespaceManager theNameSpaceMng, XmlNode theSubSystemItemNode, ReportManager theManager)
        {
            // The name test is case-sensitive and looks for SubsystemItem with a lower-case s;
            // other names return false with no recorded error.
            bool bStatus = false;

            if (theSubSystemItemNode == null)
            {
                throw new ArgumentNullException("theSubSystemItemNode");
            }

            if (theManager == null)
            {
                throw new ArgumentNullException("theManager");
            }

            // Returns early once an earlier element has recorded an error.
            if ((theManager != null) && theManager.IsError)
            {
                return theManager.IsOk;
            }

            try
            {
                // traverse the xml structure
                if (theSubSystemItemNode.Name.Contains("SubsystemItem"))
                {
                    XmlNode subSysNameAtt = theSubSystemItemNode.SelectSingleNode("@Name", theNameSpaceMng);

                    if (subSysNameAtt != null)
                    {
                        theName = subSysNameAtt.Value;

                        XmlNode subSysBusCategoryAtt = theSubSystemItemNode.SelectSingleNode("@BusCategory", theNameSpaceMng);

                        if (subSysBusCategoryAtt != null)
                        {
                            theBuscategory = subSysBusCategoryAtt.Value;
                        }

                        // DeviceList is required: its absence records TpfAttributeNotFound, and a
                        // DeviceList with no DeviceItem children fails as well.
                        XmlNode subSysDevList = theSubSystemItemNode.SelectSingleNode("tpf:DeviceList", theNameSpaceMng);

                        if (subSysDevList != null)
                        {
                            bStatus = theDeviceList.Initialize(theNameSpaceMng, subSysDevList, theManager);
                        }
                        else
                        {
                            theManager.SetErrorCode(AppErrCodes.TpfAttributeNotFound, "SubsystemItem::DeviceList");
                        }
                    }
                    else
                    {
                        theManager.SetErrorCode(AppErrCodes.TpfAttributeNotFound, "SubsystemItem::@Name");
                    }
                }
            }
            catch(XPathException ex)
            {
                bStatus = false;
                Exception myEx = ex.GetBaseException();

                // Save the error and get out
                theManager.SetException(ref myEx, AppErrCodes.TpfErrParseFile, "SubSystemItem::bInitialize ()");
            }
            
            // The shared manager also decides the result, so an error recorded inside any device
            // or module fails this subsystem.
            return (bStatus && theManager.IsOk);
        }

        /// <summary>
        /// Returns the device object at a specified index
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public bool GetDeviceByIndex(int theIndex, out DeviceItem theDevice)
        {
            theDevice = null;
            bool bStatus;

            // Indexes at or above TheDeviceCount throw here, and DeviceList.GetDeviceByIndex
            // repeats the same check.
            if (theIndex < TheDeviceCount)
            {
                bStatus = theDeviceList.GetDeviceByIndex(theIndex, out theDevice);
            }
            else
            {
                throw new ArgumentOutOfRangeException("theIndex");
            }

            return bStatus;
        }

        #endregion
    }
}
