using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// Recipe header record with names, status, sizes and three uint time stamps.
    /// </summary>
    public struct RdRcpInfo
    {
        private string rcpName;
        private uint createTime;
        private string rcpComment;
        private string productName;
        private string version;
        private string authorName;
        private string approverName;
        private string org;
        /// <summary>
        /// Not used in GetHashCode; org is hashed there but has no property.
        /// </summary>
        private uint[] dummy;
        private string rcpStatus;
        private string engUnit;
        private double rcpStdSize;
        private double rcpMaxSize;
        private double rcpMinSize;
        private uint approvalDate;
        private uint versionDate;


        /// <summary>
        /// Gets or sets RcpName
        /// </summary>
        public string RcpName
        {
            get
            {
                // Every string getter maps null to an empty string, so default values read as
                // empty text.
                return this.rcpName == null ? string.Empty : this.rcpName;
            }
            set
            {
                this.rcpName = value;
            }
        }

        /// <summary>
        /// Gets or sets CreateTime
        /// </summary>
        public uint CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }

        /// <summary>
        /// Gets or sets RcpComment
        /// </summary>
        public string RcpComment
        {
            get
            {
                return this.rcpComment == null ? string.Empty : this.rcpComment;
            }
            set
            {
                this.rcpComment = value;
            }
        }

        /// <summary>
        /// Gets or sets ProductName
        /// </summary>
        public string ProductName
        {
            get
            {
                return this.productName == null ? string.Empty : this.productName;
            }
            set
            {
                this.productName = value;
            }
        }

        /// <summary>
        /// Gets or sets Version
        /// </summary>
        public string Version
        {
            get
            {
                return this.version == null ? string.Empty : this.version;
            }
            set
            {
                this.version = value;
            }
        }

        /// <summary>
        /// Gets or sets VersionDate
        /// </summary>
        public uint VersionDate
        {
            get
            {
                return this.versionDate;
            }
            set
            {
                this.versionDate = value;
            }
        }

        /// <summary>
        /// Gets or sets AuthorName
        /// </summary>
        public string AuthorName
        {
            get
            {
                return this.authorName == null ? string.Empty : this.authorName;
            }
            set
            {
                this.authorName = value;
            }
        }

        /// <summary>
        /// Gets or sets ApproverName
        /// </summary>
        public string ApproverName
        {
            get
            {
                return this.approverName == null ? string.Empty : this.approverName;
            }
            set
            {
                this.approverName = value;
            }
        }

        /// <summary>
        /// Gets or sets ApprovalDate
        /// </summary>
        public uint ApprovalDate
        {
            get
            {
                return this.approvalDate;
            }
            set
            {
                this.approvalDate = value;
            }
        }

        /// <summary>
        /// Gets or sets RcpStatus
        /// </summary>
        public string RcpStatus
        {
            get
            {
                return this.rcpStatus == null ? string.Empty : this.rcpStatus;
            }
            set
            {
                this.rcpStatus = value;
            }
        }


        /// <summary>
        /// Gets or sets EngUnit
        /// </summary>
        public string EngUnit
        {
            get
            {
                return this.engUnit == null ? string.Empty : this.engUnit;
            }
            set
            {
                this.engUnit = value;
            }
        }

        /// <summary>
        /// Gets or sets RcpStdSize
        /// </summary>
        public double RcpStdSize
        {
            get
            {
                return this.rcpStdSize;
            }
            set
            {
                this.rcpStdSize = value;
            }
        }

        /// <summary>
        /// Gets or sets RcpMinSize
        /// </summary>
        public double RcpMinSize
        {
            get
            {
                return this.rcpMinSize;
            }
            set
            {
                this.rcpMinSize = value;
            }
        }

        /// <summary>
        /// Gets or sets RcpMaxSize
        /// </summary>
        public double RcpMaxSize
        {
            get
            {
                return this.rcpMaxSize;
            }
            set
            {
                this.rcpMaxSize = value;
            }
        }

        public override int GetHashCode()
        {
            int hash;
            int hash1;
            int hash2;
            int hash3;
            int hash4;
            int hash5;
            int hash6;
            int hash7 = 0;
            // Each null string contributes 0, matching the hash of a default instance.
            if (this.rcpName != null)
            {
                hash7 = this.rcpName.GetHashCode();
            }
            hash6 = 0;
            if (this.rcpComment != null)
            {
                hash6 = this.rcpComment.GetHashCode();
            }
            hash5 = 0;
            if (this.productName != null)
            {
                hash5 = this.productName.GetHashCode();
            }
            hash4 = 0;
            if (this.version != null)
            {
                hash4 = this.version.GetHashCode();
            }
            hash3 = 0;
            if (this.authorName != null)
            {
                hash3 = this.authorName.GetHashCode();
            }
            hash2 = 0;
            if (this.approverName != null)
            {
                hash2 = this.approverName.GetHashCode();
            }
            hash1 = 0;
            if (this.org != null)
            {
                hash1 = this.org.GetHashCode();
            }
            hash = 0;
            if (this.rcpStatus != null)
            {
                hash = this.rcpStatus.GetHashCode();
            }
            int num = 0;
            if (this.engUnit != null)
            {
                num = this.engUnit.GetHashCode();
            }
            int hash8 = this.createTime.GetHashCode();
            double num1 = this.rcpStdSize;
            double hash9 = this.rcpMaxSize;
            double num2 = this.rcpMinSize;
            uint num3 = this.approvalDate;
            uint hash10 = this.versionDate;
            // ApprovalDate and VersionDate cancel out when equal; for example both 100 give 100 ^
            // 100 = 0.
            int num4 = hash10.GetHashCode() ^ num3.GetHashCode();
            int num5 = num2.GetHashCode() ^ num4;
            int num6 = hash9.GetHashCode() ^ num5;
            int num7 = num1.GetHashCode() ^ num6;
            // hash8 is already an int hash, and hashing an int returns the same value, so this
            // step changes nothing.
            int hash11 = hash8.GetHashCode() ^ num7;
            // The string hashes are combined by exclusive-or, so two fields holding the same text
            // cancel each other.
            int hash12 = hash11 ^ num;
            int hash13 = hash12 ^ hash;
            int hash14 = hash13 ^ hash1;
            int hash15 = hash14 ^ hash2;
            int hash16 = hash15 ^ hash3;
            int hash17 = hash16 ^ hash4;
            int hash18 = hash17 ^ hash5;
            int hash19 = hash18 ^ hash6;
            int hash20 = hash19 ^ hash7;
            return hash20;
        }

        public static bool operator ==(RdRcpInfo arg1, RdRcpInfo arg2)
        {
            return arg1.Equals(arg2);
        }

        public static bool operator !=(RdRcpInfo arg1, RdRcpInfo arg2)
        {
            return !arg1.Equals(arg2);
        }
    }
}
