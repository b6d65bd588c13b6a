/*
 * Parses every tpf:ModuleItem child of a ModuleList element into ModuleItem objects, orders them
 * by their Slot parameter and rejects lists in which two modules share a slot. Initialize runs
 * parsing, sorting and the uniqueness check in that fixed order. The uniqueness check relies on
 * the sort having placed equal slots next to each other. Modules can then be read or removed by
 * index.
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
    public class ModuleList
    {
        /// <summary>
        /// Holds only ModuleItem objects; after a successful Initialize they are in ascending slot
        /// order.
        /// </summary>
        private readonly ArrayList theModuleItems = new ArrayList();

        #region Publics

        public int TheModuleCount
        {
            get
            {
                return theModuleItems.Count;
            }
        }

        /// <summary>
        /// The method Initializes an Instance
        /// of this class.
        /// </summary>
        public bool Initialize(XmlNamespaceManager theNameSpaceMng, XmlNode theModuleListNode, ReportManager theManager)
        {
            // An empty or misnamed list leaves this false, so Initialize fails without a recorded
            // error.
            bool bStatus = false;

            if (theModuleListNode == null)
            {
                throw new ArgumentNullException("theModuleListNode", "ModuleList::Initialize ()");
            }

            if (theManager == null)
            {
                throw new ArgumentNullException("theManager", "ModuleList::Initialize ()");
            }

            if (theManager.IsError)
            {
                return theManager.IsOk;
            }

            try
            {
                // traverse the xml structure
                if (theModuleListNode.Name.Contains("ModuleList"))
                {
                    XmlNodeList modules = theModuleListNode.SelectNodes("tpf:ModuleItem", theNameSpaceMng);

                    foreach (XmlNode theModItm in modules)
                    {
                        ModuleItem newMod = new ModuleItem();

                        bStatus = newMod.Initialize(theNameSpaceMng, theModItm, theManager);

                        // A failed module is not added and ends the loop; modules parsed before it
                        // stay.
                        if (bStatus == false)
                        {
                            break;
                        }

                        theModuleItems.Add(newMod);
                    }

                }
            }
            catch (XPathException ex)
            {
                bStatus = false;
                Exception myEx = ex.GetBaseException();
                
                // Save the error and get out
                theManager.SetException(ref myEx, AppErrCodes.TpfErrParseFile, myEx.Message);
            }

            // The sort runs even when parsing failed, so a sort error can also be recorded; this
            // block only ever sets bStatus to false, never true.
            try
            {
                // sort the modules by slot number
                IComparer comparer = new SortModulesClass();
                // The comparer throws MyException when a module has no usable "Slot" value, and
                // int.Parse can throw FormatException or OverflowException. Sort wraps them in
                // InvalidOperationException; all are recorded below.
                theModuleItems.Sort(comparer);
                // Equal slots sit next to each other after the sort, and CheckForUniqueSlotNumbers
                // depends on that.
                CheckForUniqueSlotNumbers();
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidOperationException)
            {
                bStatus = false;
                Exception myEx = ex.GetBaseException();

                // Save the error and get out
                theManager.SetException(ref myEx, AppErrCodes.TpfErrSortModules, myEx.Message);
            }
            return (bStatus && theManager.IsOk);
        }

        /// <summary>
        /// Returns the module object at a specified index
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public bool GetModuleByIndex(int theIndex, out ModuleItem theModule)
        {
            theModule = null;

            if (theIndex < TheModuleCount)
            {
                theModule = theModuleItems[theIndex] as ModuleItem;
            }
            else
            {
                throw new ArgumentOutOfRangeException("theIndex");
            }

            return true;
        }

        /// <summary>
        /// Deletes a module located at a given index 
        /// in the modules list
        /// </summary>
        public bool RemoveModuleAt(int theIndex)
        {
            // A negative index passes this check and makes ArrayList.RemoveAt throw
            // ArgumentOutOfRangeException. Later modules shift down by one, so indexes held
            // elsewhere for them change.
            if (theIndex < TheModuleCount)
            {
                theModuleItems.RemoveAt(theIndex);
            }
            else
            {
                throw new ArgumentOutOfRangeException("theIndex");
            }

            return true;
        }

        #endregion

        #region Privates

        /// <summary>
        /// Walks the sorted modules and compares each slot only with the one before it. Example:
        /// slots 0x1, 2 and 0x2 sort to 1, 2, 2, and the third module throws MyException with
        /// TpfErrSlotsNotUnique and the text "2". Modules without a Slot parameter are skipped
        /// here.
        /// </summary>
        private void CheckForUniqueSlotNumbers()
        {
            // -1 marks that no slot has been seen yet.
            int lastSlotNumber = -1;
            string paramValue;

            foreach (ModuleItem theModule in theModuleItems)
            {
                if (theModule.TheParameterList.GetParameterValueByName("Slot", out paramValue))
                {
                    int slot;
                    // The "0x" search is case-sensitive: "0x1A" becomes "1A" and parses as hex to
                    // 26. Any other text is read as an invariant-culture decimal.
                    int idx = paramValue.IndexOf("0x", StringComparison.Ordinal);
                    if (idx != -1)
                    {
                        paramValue = paramValue.Substring(idx + "0x".Length);
                        slot = int.Parse(paramValue, NumberStyles.HexNumber);
                    }
                    else
                    {                      
                        slot = int.Parse(paramValue, NumberStyles.Number, CultureInfo.InvariantCulture);
                    }
                    if (lastSlotNumber == -1)
                    {
                        lastSlotNumber = slot;
                    }
                    else if (slot != lastSlotNumber)
                    {
                        lastSlotNumber = slot;
                    }
                    else
                    {
                        // throw an exception because we found modules with identical slot numbers
                        throw
                            new MyException(AppErrCodes.TpfErrSlotsNotUnique, paramValue);
                    }
                }
            }
        }

        #endregion
    }
}
