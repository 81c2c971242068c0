/*
 * Holds the descriptive record of one recipe. It has name, comment, product, version, author,
 * approver, status and unit text, three double sizes and uint time stamps. Each exposed member is
 * an unchecked get/set property, and every string getter maps null to the empty string.
 * GetHashCode combines the raw fields by exclusive-or. Equality comes from the default value-type
 * Equals, which == and != call.
 */
using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public struct RdRcpInfo
    {
        /// <summary>
        /// The string fields may hold null. The getters hide that, but GetHashCode sees the raw
        /// null and adds 0 for it.
        /// </summary>
        private string rcpName;
        /// <summary>
        /// The uint time stamps are stored exactly as set, with no conversion or range check.
        /// </summary>
        private uint createTime;
        private string rcpComment;
        private string productName;
        private string version;
        private string authorName;
        private string approverName;
        private string org;
        private uint[] dummy;
        private string rcpStatus;
        private string engUnit;
        /// <summary>
        /// The three sizes are independent: nothing checks that RcpMinSize ≤ RcpStdSize ≤
        /// RcpMaxSize, and NaN or infinity are stored as given.
        /// </summary>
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
                return this.rcpName == null ? string.Empty : this.rcpName;
            }
            set
            {
                // No null or length check; any string, including null, is stored.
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
                // Any uint is accepted, including 0.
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
                // Stored without a length limit, unlike the checked setters of RdItemAtrReq.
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
                // Kept apart from the Version text; setting one never changes the other.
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
                // No relation to RcpMinSize or RcpMaxSize is enforced here.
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

        /// <summary>
        /// Every field except dummy takes part, org included, and each null string adds 0.
        /// </summary>
        public override int GetHashCode()
        {
            int nameHash = 0;
            if (this.rcpName != null)
            {
                nameHash = this.rcpName.GetHashCode();
            }
            int commentHash = 0;
            if (this.rcpComment != null)
            {
                commentHash = this.rcpComment.GetHashCode();
            }
            int productHash = 0;
            if (this.productName != null)
            {
                productHash = this.productName.GetHashCode();
            }
            int versionHash = 0;
            if (this.version != null)
            {
                versionHash = this.version.GetHashCode();
            }
            int authorHash = 0;
            if (this.authorName != null)
            {
                authorHash = this.authorName.GetHashCode();
            }
            int approverHash = 0;
            if (this.approverName != null)
            {
                approverHash = this.approverName.GetHashCode();
            }
            int orgHash = 0;
            if (this.org != null)
            {
                orgHash = this.org.GetHashCode();
            }
            int statusHash = 0;
            if (this.rcpStatus != null)
            {
                statusHash = this.rcpStatus.GetHashCode();
            }
            int unitHash = 0;
            if (this.engUnit != null)
            {
                unitHash = this.engUnit.GetHashCode();
            }
            // The parts are combined by exclusive-or, so equal parts cancel: ApprovalDate and
            // VersionDate both 100 give 100 ^ 100 = 0, and two fields holding the same text cancel
            // each other.
            return this.createTime.GetHashCode() ^
                   this.rcpStdSize.GetHashCode() ^
                   this.rcpMaxSize.GetHashCode() ^
                   this.rcpMinSize.GetHashCode() ^
                   this.approvalDate.GetHashCode() ^
                   this.versionDate.GetHashCode() ^
                   nameHash ^
                   commentHash ^
                   productHash ^
                   versionHash ^
                   authorHash ^
                   approverHash ^
                   orgHash ^
                   statusHash ^
                   unitHash;
        }

        /// <summary>
        /// RdRcpInfo does not override Equals, so this uses the runtime's default value-type
        /// comparison of its fields.
        /// </summary>
        public static bool operator ==(RdRcpInfo arg1, RdRcpInfo arg2)
        {
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Negates the same Equals call, so == and != always give opposite answers.
        /// </summary>
        public static bool operator !=(RdRcpInfo arg1, RdRcpInfo arg2)
        {
            return !arg1.Equals(arg2);
        }
    }
}
