using System;
using System.Runtime.InteropServices;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// 操作手順の情報
    /// </summary>
    public struct RdOperationStepInfo
    {
        /// <summary>
        /// ステップ番号
        /// </summary>
        ushort stepNo;

        /// <summary>
        /// ステップ属性
        /// </summary>
        ushort stepAtr;

        /// <summary>
        /// 操作コードID
        /// </summary>
        ushort opeID;

        /// <summary>
        /// 操作コード属性
        /// </summary>
        ushort opeAtr;

        /// <summary>
        /// ステップコメント
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        internal byte[] stepCmnt;

        /// <summary>
        /// 操作コード名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        internal byte[] opeName;

        /// <summary>
        /// 操作実行インデックス番号
        /// </summary>
        ushort operationIndex;

        /// <summary>
        /// ダミー
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        private byte[] dummy;

        /// <summary>
        /// ステップ番号
        /// </summary>
        public ushort StepNo
        {
            // Stored as-is; the value goes into the native step record unchanged.
            get { return stepNo; }
            set { stepNo = value; }
        }

        /// <summary>
        /// ステップ属性
        /// </summary>
        public ushort StepAtr
        {
            get { return stepAtr; }
            set { stepAtr = value; }
        }

        /// <summary>
        /// 操作コードID
        /// </summary>
        public ushort OperationNo
        {
            get { return opeID; }
            set { opeID = value; }
        }

        /// <summary>
        /// 操作コード属性
        /// </summary>
        public ushort OperationAttr
        {
            get { return opeAtr; }
            set { opeAtr = value; }
        }

        /// <summary>
        /// ステップコメント
        /// </summary>
        public string StepComment
        {
            // Returns the text decoded from the fixed 64-byte comment buffer. A default struct
            // whose comment was never set has no buffer, so this reads as empty rather than
            // failing.
            get 
            {
                if(stepCmnt == null)
                {
                    return string.Empty;
                }
                return DataMarshal.ByteArrayToString(stepCmnt);
            }
            set
            {
                // A new 64-byte buffer is made on every set so its length always matches the
                // marshaled SizeConst of 64. The old buffer is never reused or shared.
                stepCmnt = new byte[64];
                DataMarshal.StringToByteArray(value, stepCmnt);
            }
        }

        /// <summary>
        /// 操作コード名称
        /// </summary>
        public string OperationName
        {
            // A never-set name has no buffer, so this reads as empty.
            get 
            {
                if(opeName == null)
                {
                    return string.Empty;
                }
                return DataMarshal.ByteArrayToString(opeName);
            }
            set
            {
                // The buffer is always exactly 16 bytes to match the marshaled SizeConst of 16 for
                // the operation name.
                opeName = new byte[16];
                DataMarshal.StringToByteArray(value, opeName);
            }
        }

        /// <summary>
        /// 操作実行インデックス番号
        /// </summary>
        public ushort OperationIndex
        {
            // Operation execution index. Only this struct carries it; the phase step record has
            // extra padding in its place.
            get { return operationIndex; }
            set { operationIndex = value; }
        }

        /// <summary>
        /// ハッシュ コードを返します。
        /// </summary>
        /// <returns>ハッシュ コード 返します。</returns>
        public override int GetHashCode()
        {
            // ステップコメントの有無
            int commentHash = 0;
            // Hashes the decoded text, not the array reference, so two buffers with the same text
            // give the same hash.
            if (stepCmnt != null)
            {
                commentHash = StepComment.GetHashCode();
            }

            // 操作名称の有無
            int nameHash = 0;
            if (opeName != null)
            {
                nameHash = OperationName.GetHashCode();
            }

            // 上記以外のハッシュを計算
            int hash = stepNo.GetHashCode()
                    ^ stepAtr.GetHashCode()
                    ^ opeID.GetHashCode()
                    ^ opeAtr.GetHashCode()
                    ^ operationIndex;

            // XOR combining means equal fields cancel out. For example, stepNo 3 and stepAtr 3
            // together add 0, the same as both being 0.
            return hash 
                ^ commentHash 
                ^ nameHash ;
        }

        #region // 比較演算子

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// 比較演算子「==」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator ==(RdOperationStepInfo arg1, RdOperationStepInfo arg2)
        {
            // Equals compares every field, padding included. Byte-array fields compare by content.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// 比較演算子「!=」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator !=(RdOperationStepInfo arg1, RdOperationStepInfo arg2)
        {
            return !arg1.Equals(arg2);
        }

        #endregion
    }
}
