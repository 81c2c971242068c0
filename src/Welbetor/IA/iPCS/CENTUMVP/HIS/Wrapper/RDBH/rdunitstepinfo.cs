using System.Runtime.InteropServices;
using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// <summary lang="en">_RdUnitStepInfo</summary>
    /// <summary lang="jp">_RdUnitStepInfo</summary>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RdUnitStepInfo
    {
        /// <summary>
        /// <summary lang="en">Step number</summary>
        /// <summary lang="jp">ステップ番号</summary>
        /// </summary>
        ushort stepNo;

        /// <summary>
        /// <summary lang="en">Status information</summary>
        /// <summary lang="jp">ステータス情報</summary>
        /// </summary>
        ushort stepAtr;

        /// <summary>
        /// <summary lang="en">Unit number</summary>
        /// <summary lang="jp">ユニット番号</summary>
        /// </summary>
        ushort unitRcpNo;

        /// <summary>
        /// <summary lang="en">not use</summary>
        /// <summary lang="jp">not use</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray,ArraySubType = UnmanagedType.I1, SizeConst = 2)]
        byte[] dummy;

        /// <summary>
        /// <summary lang="en">Step comment</summary>
        /// <summary lang="jp">ステップコメント</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 64)]
        internal byte[] stepComment;

        /// <summary>
        /// <summary lang="en">Step number</summary>
        /// <summary lang="jp">ステップ番号</summary>
        /// </summary>
        public ushort StepNo
        {
            get { return stepNo; }
            set { stepNo = value; }
        }

        /// <summary>
        /// <summary lang="en">Status information</summary>
        /// <summary lang="jp">ステータス情報</summary>
        /// </summary>
        public ushort StepAtr
        {
            get { return stepAtr; }
            set { stepAtr = value; }
        }

        /// <summary>
        /// <summary lang="en">Unit number</summary>
        /// <summary lang="jp">ユニット番号</summary>
        /// </summary>
        public ushort UnitRcpNo
        {
            get { return unitRcpNo; }
            set { unitRcpNo = value; }
        }

        /// <summary>
        /// <summary lang="en">Step comment</summary>
        /// <summary lang="jp">ステップコメント</summary>
        /// </summary>
        public String StepComment
        {
            // An unset comment reads as null, not as an empty string.
            get 
            {
                byte[] byteArrayValue = this.stepComment;
                if (byteArrayValue == null)
                {
                    return null;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // Must match SizeConst = 64 on stepComment. A new array is allocated so earlier
                // copies are unaffected.
                byte[] byteArrayValue = new byte[64];
                this.stepComment = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            int commentHash;

            // A null comment adds 0. Otherwise the decoded text's hash is used.
            if (stepComment == null)
            {
                commentHash = 0;
            }
            else
            {
                commentHash = InnerCommon.DataMarshal.ByteArrayToString(stepComment).GetHashCode();
            }

            // The three ushort fields hash to their own values and are XORed together. For
            // example, stepNo = 1, stepAtr = 2, unitRcpNo = 3 gives 1 ^ 2 ^ 3 = 0.
            return stepNo.GetHashCode() ^ stepAtr.GetHashCode() ^ unitRcpNo.GetHashCode() ^ commentHash;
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
        public static bool operator == (RdUnitStepInfo arg1, RdUnitStepInfo arg2) 
        {
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator != (RdUnitStepInfo arg1, RdUnitStepInfo arg2) 
        {
            return !(arg1.Equals(arg2));
        }
    }
}
