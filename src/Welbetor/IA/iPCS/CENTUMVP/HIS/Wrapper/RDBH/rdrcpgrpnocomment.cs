using System.Runtime.InteropServices;
using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    ///<summary lang="en">_RdRcpGrpNoComment</summary>
    ///<summary lang="jp">_RdRcpGrpNoComment</summary>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RdRcpGrpNoComment
    {
        /// <summary>
        /// <summary lang="en">Unit group number</summary>
        /// <summary lang="jp">ユニットグループ番号</summary>
        /// </summary>
        short groupNo;

        /// <summary>
        /// <summary lang="en">Padding for 4 byte boundaries</summary>
        /// <summary lang="jp">Padding for 4 byte boundaries</summary>
        /// </summary>
        [ MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1,SizeConst = 6)]
        byte[] dummy;

        /// <summary>
        /// <summary lang="en">Unit group comment</summary>
        /// <summary lang="jp">ユニットグループコメント</summary>
        /// </summary>
        [ MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 32 )]
        internal byte[] groupComment;

        /// <summary>
        /// <summary lang="en">Local node name to which the Unit group display data generation unit (PDBH) belongs</summary>
        /// <summary lang="jp">ユニットグループの表示データを生成するPDBHが属するローカルノード名</summary>
        /// </summary>
        [ MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 8 )]
        internal byte[] serverName1;

        /// <summary>
        /// <summary lang="en">Common name ($HOSTNAME3) of the display generation server of Unit group information</summary>
        /// <summary lang="jp">ユニットグループの表示データを生成するユニットの$HOSTNAME3</summary>
        /// </summary>
        [ MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 8 )]
        internal byte[] serverName2;

        /// <summary>
        /// <summary lang="en">Unit group number</summary>
        /// <summary lang="jp">ユニットグループ番号</summary>
        /// </summary>
        public short GroupNo
        {
            get { return groupNo; }
            set { groupNo = value; }
        }

        /// <summary>
        /// <summary lang="en">Unit group comment</summary>
        /// <summary lang="jp">ユニットグループコメント</summary>
        /// </summary>
        public String GroupComment
        {
            // An unset field reads as an empty string, not null. This lets the hash and callers
            // treat "never assigned" and "assigned empty" the same way.
            get 
            {
                byte[] byteArrayValue = this.groupComment;

                if (byteArrayValue == null)
                {
                    return string.Empty;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // A new 32-byte array is allocated on every set instead of writing into the old
                // one. Copies of this struct share the array reference, so rewriting it in place
                // would change those copies too. The length must stay equal to the SizeConst of
                // groupComment.
                byte[] byteArrayValue = new byte[32];
                this.groupComment = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// <summary lang="en">Local node name to which the Unit group display data generation unit (PDBH) belongs</summary>
        /// <summary lang="jp">ユニットグループの表示データを生成するPDBHが属するローカルノード名</summary>
        /// </summary>
        public String ServerName1
        {
            get 
            {
                byte[] byteArrayValue = this.serverName1;

                if (byteArrayValue == null)
                {
                    return string.Empty;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // Must match SizeConst = 8 on serverName1.
                byte[] byteArrayValue = new byte[8];
                this.serverName1 = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// <summary lang="en">Common name ($HOSTNAME3) of the display generation server of Unit group information</summary>
        /// <summary lang="jp">ユニットグループの表示データを生成するユニットの$HOSTNAME3</summary>
        /// </summary>
        public String ServerName2
        {
            get 
            {
                byte[] byteArrayValue = this.serverName2;

                if (byteArrayValue == null)
                {
                    return string.Empty;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // Must match SizeConst = 8 on serverName2.
                byte[] byteArrayValue = new byte[8];
                this.serverName2 = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // Each string field adds 0 while its array is still null, so a default-constructed
            // value hashes to groupNo's hash alone.
            int server2Hash;
            int server1Hash;
            int commentHash;

            // The field is tested instead of the property because the property turns null into an
            // empty string. The result is the same either way.
            if (groupComment == null)
            {
                commentHash = 0;
            }
            else
            {
                commentHash = GroupComment.GetHashCode();
            }
            if (serverName1 == null)
            {
                server1Hash = 0;
            }
            else
            {
                server1Hash = ServerName1.GetHashCode();
            }
            if (serverName2 == null)
            {
                server2Hash = 0;
            }
            else
            {
                server2Hash = ServerName2.GetHashCode();
            }
            // The parts are combined with XOR, so equal parts cancel. For example, if ServerName1
            // and ServerName2 hold the same text, their two hashes give 0 and only groupNo and the
            // comment remain.
            return groupNo.GetHashCode() ^ server2Hash ^ server1Hash ^ commentHash;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return InnerCommon.Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator == (RdRcpGrpNoComment arg1, RdRcpGrpNoComment arg2) 
        {
            // Defers to Equals. The operators and the hash must change together if field
            // comparison changes.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator != (RdRcpGrpNoComment arg1, RdRcpGrpNoComment arg2) 
        {
            return !(arg1.Equals(arg2));
        }
    }
}
