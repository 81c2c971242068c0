/*
 * Describes one node of a sub-group tree by its own ID, its name and its parent's ID, as a mutable
 * value type with unchecked setters.
 */
namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public struct RdSubGrpNode
    {
        private ushort subGrpID;
        private string subGrpName;
        private ushort parentSubGrpID;
        private byte[] dummy;

        /// <summary>
        /// Gets or sets Sub Group ID
        /// </summary>
        public ushort SubGroupID
        {
            get
            {
                return this.subGrpID;
            }
            set
            {
                this.subGrpID = value;
            }
        }

        /// <summary>
        /// Gets or sets Sub Group Name
        /// </summary>
        public string SubGrpName
        {
            get
            {
                // A null name is reported as the empty string.
                return this.subGrpName == null ? string.Empty : this.subGrpName;
            }
            set
            {
                this.subGrpName = value;
            }
        }

        /// <summary> 
        /// Gets or sets Parent Sub Group ID
        /// </summary>
        public ushort ParentSubGroupID
        {
            get
            {
                return this.parentSubGrpID;
            }
            set
            {
                this.parentSubGrpID = value;
            }
        }

        public override int GetHashCode()
        {
            int nameHash = 0;
            if (this.subGrpName != null)
            {
                nameHash = this.subGrpName.GetHashCode();
            }
            // Exclusive-or makes the two IDs interchangeable. ID 2 with parent 7 hashes like ID 7
            // with parent 2, and a node whose ID equals its parent ID hashes to the name hash
            // alone.
            return this.subGrpID.GetHashCode() ^ this.parentSubGrpID.GetHashCode() ^ nameHash;
        }

        /// <summary>
        /// No Equals override, so the default value-type comparison of the fields is used.
        /// </summary>
        public static bool operator ==(RdSubGrpNode arg1, RdSubGrpNode arg2)
        {
            return arg1.Equals(arg2);
        }

        public static bool operator !=(RdSubGrpNode arg1, RdSubGrpNode arg2)
        {
            return !arg1.Equals(arg2);
        }
    }
}
