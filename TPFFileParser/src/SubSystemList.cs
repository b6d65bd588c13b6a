/*
 * Parses every tpf:SubsystemItem child of a SubsystemList element into SubSystemItem objects,
 * which then parse their devices, modules and parameters. One call to Initialize therefore drives
 * the parse of the whole tree below it, which stops at the first subsystem that fails.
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
    public class SubSystemList
    {
        /// <summary>
        /// Holds only SubSystemItem objects, in document order.
        /// </summary>
        private readonly ArrayList theSubSystemItemArray = new ArrayList();

        #region Publics

        public int TheSubsystemCount
        {
            get
            {
                return theSubSystemItemArray.Count;
            }
        }

        /// <summary>
        /// The method initializes an Instance
        /// of this class.
        /// </summary>
        public bool Initialize(XmlNamespaceManager theNameSpaceMng, XmlNode theSubSystemListNode, ReportManager theManager)
        {
            // The element name must contain SubsystemList, case-sensitively. Otherwise, or when
            // there are no SubsystemItem children, this stays false and Initialize fails with no
            // error recorded.
            bool bStatus = false;

            if (theSubSystemListNode == null)
            {
                throw new ArgumentNullException("theSubSystemListNode");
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
                if (theSubSystemListNode.Name.Contains("SubsystemList"))
                {
                    XmlNodeList subsystems = theSubSystemListNode.SelectNodes("tpf:SubsystemItem", theNameSpaceMng);

                    foreach (XmlNode theSubSysItem in subsystems)
                    {
                        SubSystemItem newSubSystem = new SubSystemItem();

                        if (newSubSystem != null)
                        {
                            bStatus = newSubSystem.Initialize(theNameSpaceMng, theSubSysItem, theManager);
                            
                            // A failing subsystem is not added and ends the loop; earlier ones
                            // stay in the list.
                            if (bStatus == false)
                            {
                                break;
                            }

                            theSubSystemItemArray.Add (newSubSystem);
                        }
                    }
                }
            }
            catch(XPathException ex)
            {
                bStatus = false;
                Exception myEx = ex.GetBaseException();

                // Save the error and get out
                theManager.SetException(ref myEx, AppErrCodes.TpfErrParseFile, "SubSystemList::bInitialize ()");
            }

            // Returns false when the manager holds an error from any depth, even if the last
            // subsystem parsed.
            return (bStatus && theManager.IsOk);
        }

        /// <summary>
        /// Returns the sub-system object at a specified index
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public bool GetSubsystemItemByIndex(int theIndex, out SubSystemItem theSubSystem)
        {
            theSubSystem = null;
            bool retVal;

            // Indexes at or above the count throw; a negative index reaches the ArrayList indexer,
            // which throws ArgumentOutOfRangeException.
            if (theIndex < TheSubsystemCount)
            {
                theSubSystem = theSubSystemItemArray[theIndex] as SubSystemItem;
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
