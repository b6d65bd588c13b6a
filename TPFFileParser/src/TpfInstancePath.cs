/*
 * Identifies a module by three indexes: its subsystem, its device within that subsystem and its
 * place in that device's module list, matching the index getters of the list classes. Equality
 * compares all three indexes, and the == and != operators use that comparison.
 */
namespace TPFFileParser
{
    public struct TpfInstancePath
    {
        #region Publics

        public int TheModuleIndex
        {
            get
            {
                return moduleIdx;
            }

            set
            {
                moduleIdx = value;
            }
        }

        public int TheDeviceIndex
        {
            get
            {
                return deviceIdx;
            }

            set
            {
                deviceIdx = value;
            }
        }

        public int TheSubSystemIndex
        {
            get
            {
                return subSystemIdx;
            }

            set
            {
                subSystemIdx = value;
            }
        }

        /// <summary>
        /// Copies all three indexes from another path.
        /// </summary>
        public void SetData(TpfInstancePath anotherPath)
        {
            subSystemIdx = anotherPath.subSystemIdx;
            deviceIdx = anotherPath.deviceIdx;
            moduleIdx = anotherPath.moduleIdx;
        }

        public void SetModule(int theSubSystemIdx, int theDeviceIdx, int theModuleIdx)
        {
            subSystemIdx = theSubSystemIdx;
            deviceIdx = theDeviceIdx;
            moduleIdx = theModuleIdx;
        }

        #endregion

        #region Overrides
        public override bool Equals(object obj)
        {
            bool retVal = false;
            if (!(obj is TpfInstancePath))
            {
                return false;
            }

            TpfInstancePath path = (TpfInstancePath)obj;

            if (path.subSystemIdx == subSystemIdx && path.deviceIdx == deviceIdx && path.moduleIdx == moduleIdx)
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Packs the low byte of each index and of the base hash into one int: bits 24 to 31 hold
        /// the subsystem, 16 to 23 the base hash, 8 to 15 the module and 0 to 7 the device.
        /// Example: device 2 and module 3 give 0x0302 in the lower half. Indexes that differ only
        /// above 255 share these bytes, and a subsystem low byte of 128 or more makes the result
        /// negative.
        /// </summary>
        public override int GetHashCode()
        {
            byte subSystem = (byte)TheSubSystemIndex;
            byte baseHash = (byte)base.GetHashCode();
            ushort upperHalf = (ushort)(baseHash | (subSystem << 8));

            byte device = (byte)TheDeviceIndex;
            byte module = (byte)TheModuleIndex;
            ushort lowerHalf = (ushort)(device | (module << 8));

            int retVal = (lowerHalf | upperHalf << 16);

            return retVal;
        }
        #endregion

        #region Operators

        /// <summary>
        /// Both values are boxed and compared through Equals(object).
        /// </summary>
        public static bool operator ==(TpfInstancePath firstPath, TpfInstancePath secondPath)
        {
            return firstPath.Equals(secondPath);
        }

        public static bool operator !=(TpfInstancePath firstPath, TpfInstancePath secondPath)
        {
            return firstPath.Equals(secondPath) == false;
        }
        #endregion

        #region Privates

        private int subSystemIdx;
        private int deviceIdx;
        private int moduleIdx;

        /// <summary>
        /// A default TpfInstancePath, made without this constructor, has all three indexes at 0.
        /// </summary>
        private TpfInstancePath(int theSubSystemIdx, int theDeviceIdx, int theModuleIdx )
        {
            subSystemIdx = theSubSystemIdx;
            deviceIdx = theDeviceIdx;
            moduleIdx = theModuleIdx;
        }

        #endregion
    }
}
