/*
 * Mirrors a unit-procedure step record for native exchange: four ushort codes, then a 64-byte step
 * comment and a 16-byte operation-name buffer marshalled inline, then 8 bytes of padding. The two
 * string properties convert between those fixed buffers and .NET strings through DataMarshal, and
 * each set allocates a fresh buffer. Equality goes through Utility.FieldsEqual, while the hash
 * uses the decoded strings, so records whose buffers hold the same bytes hash alike.
 */
using System;
using System.Runtime.InteropServices;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// ユニット手順(復帰)の情報
    /// </summary>
    public struct RdPhaseStepInfo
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
        /// ダミー
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] dummy;

        /// <summary>
        /// ステップ番号
        /// </summary>
        public ushort StepNo
        {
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
            get 
            {
                // An unset buffer reads as string.Empty; otherwise the text is decoded from the
                // fixed bytes by DataMarshal.ByteArrayToString.
                if (stepCmnt == null)
                {
                    return string.Empty;
                }
                return DataMarshal.ByteArrayToString(stepCmnt);
            }
            set
            {
                // A new 64-byte array replaces the old one rather than being overwritten in place.
                // A copy of this struct that shares the old array therefore keeps its old comment,
                // and the length always equals the marshalled SizeConst of 64.
                stepCmnt = new byte[64];
                DataMarshal.StringToByteArray(value, stepCmnt);
            }
        }

        /// <summary>
        /// 操作コード名称
        /// </summary>
        public string OperationName
        {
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
                // Same pattern with 16 bytes, matching the SizeConst on opeName. The array length
                // is fixed, so longer text cannot enlarge the buffer.
                opeName = new byte[16];
                DataMarshal.StringToByteArray(value, opeName);
            }
        }

        /// <summary>
        /// ハッシュ コードを返します。
        /// </summary>
        /// <returns>ハッシュ コード 返します。</returns>
        public override int GetHashCode()
        {
            // ステップコメントの有無
            int commentHash = 0;
            // The test is on the raw array, not the property, because the property never returns
            // null. An unset comment contributes 0, while a set one contributes the hash of its
            // decoded text, even if that text is empty.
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
                    ^ opeAtr.GetHashCode();

            // The four ushort codes are XORed with the two string hashes; the padding array takes
            // no part in the hash.
            return hash 
                ^ commentHash 
                ^ nameHash;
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
        public static Boolean operator ==(RdPhaseStepInfo arg1, RdPhaseStepInfo arg2)
        {
            // Field-by-field Equals. Arrays compare by content.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// 比較演算子「!=」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator !=(RdPhaseStepInfo arg1, RdPhaseStepInfo arg2)
        {
            // The negation of Equals, so it also goes through Utility.FieldsEqual.
            return !arg1.Equals(arg2);
        }

        #endregion
    }
}
