using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// Recipe name and comment data together with access level, code, sub-group ID and a flag byte.
    /// </summary>
    public struct RdRcpNameCmnt
    {
        private RcpNameCmntData nameCmnt;
        private byte accessLevel;
        private ushort code;
        private ushort subGrpID;
        /// <summary>
        /// Not used in GetHashCode, so two values that differ only in this flag hash the same.
        /// </summary>
        private byte r50110Flag;

        /// <summary>
        /// Gets or sets NameCmnt
        /// </summary>
        public RcpNameCmntData NameCmnt
        {
            get
            {
                return this.nameCmnt;
            }
            set
            {
                this.nameCmnt = value;
            }
        }

        /// <summary>
        /// Gets or sets accessLevel
        /// </summary>
        public byte AccessLevel
        {
            get
            {
                return this.accessLevel;
            }
            set
            {
                this.accessLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets Code
        /// </summary>
        public ushort Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }

        /// <summary>
        /// Gets or sets SubGrpID
        /// </summary>
        public ushort SubGrpID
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
        /// Gets or sets R50110Flag
        /// </summary>
        public byte R50110Flag
        {
            get
            {
                return this.r50110Flag;
            }
            set
            {
                this.r50110Flag = value;
            }
        }

        public override int GetHashCode()
        {
            // Uses the hash of the nested struct value, so it follows whatever GetHashCode that
            // type defines. Exclusive-or of four parts; code 5 with sub-group 5 cancels those two
            // parts out.
            return this.accessLevel.GetHashCode() ^ this.code.GetHashCode() ^ this.nameCmnt.GetHashCode() ^ this.subGrpID.GetHashCode();
        }

        public static bool operator ==(RdRcpNameCmnt arg1, RdRcpNameCmnt arg2)
        {
            return arg1.Equals(arg2);
        }

        public static bool operator !=(RdRcpNameCmnt arg1, RdRcpNameCmnt arg2)
        {
            return !arg1.Equals(arg2);
        }
    }
}
