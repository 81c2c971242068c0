using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary> Implementation of rd_idl.h Structure Definition - CheckInf [24 Bytes] </summary>
    public struct CheckInfo
    {
        #region メンバ変数
        // メンバ - Private
        /// <summary> Recipe operation - in which regulation check item No. </summary>
        private UInt16 chkCode;

        /// <summary> Reserve </summary>
        private UInt16 dummy;

        /// <summary> Bypass code </summary>
        private byte bypassCode;

        /// <summary> 入力Acknowledge </summary>
        private byte entryAck;

        /// <summary> Data type(DataType No.1) </summary>
        private byte dType1;

        /// <summary> Data type(DataType No.2) </summary>
        private byte dType2;
        
        /// <summary> Mixed parameter data area [8 bytes] </summary>
        private CheckData data1;

        /// <summary> Mixed parameter data area [8 bytes] </summary>
        private CheckData data2;
        #endregion

        #region 公開 プロパティ
        // 公開 プロパティ
        /// <summary> Recipe operation - in which regulation check item No. sets or gets the value. </summary>
        public UInt16 ChkCode { get { return this.chkCode; } set { this.chkCode = value; } }

        /// <summary> Bypass code sets or gets the value. </summary>
        public byte BypassCode { get { return this.bypassCode; } set { this.bypassCode = value; } }

        /// <summary> 入力Acknowledge sets or gets the value. </summary>
        public byte EntryAck { get { return this.entryAck; } set { this.entryAck = value; } }

        /// <summary> Data type(DataType No.1) sets or gets the value. </summary>
        public byte DType1 { get { return this.dType1; } set { this.dType1 = value; } }

        /// <summary> Data type(DataType No.2) sets or gets the value. </summary>
        public byte DType2 { get { return this.dType2; } set { this.dType2 = value; } }

        /// <summary> Mixed parameter data area [8 bytes] sets or gets the value. </summary>
        public CheckData Data1 { get { return this.data1; } set { this.data1 = value; } }

        /// <summary> Mixed parameter data area [8 bytes] sets or gets the value. </summary>
        public CheckData Data2 { get { return this.data2; } set { this.data2 = value; } }
        #endregion

        #region コンバーター
        // コンバーター

        /// <summary>
        /// Check info hash code function.
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Combines all fields except the reserved dummy with XOR. Two CheckInfo values that
            // differ only in dummy therefore hash the same.
            return this.bypassCode.GetHashCode() ^
                   this.chkCode.GetHashCode() ^
                   this.dType1.GetHashCode() ^
                   this.dType2.GetHashCode() ^
                   this.entryAck.GetHashCode() ^
                   this.data2.GetHashCode() ^
                   this.data1.GetHashCode();
        }
        #endregion

        #region Public - オプション
        // Public - オプション
        /// <summary>
        /// Check info equality.
        /// </summary>
        /// <param name="arg1">Check info</param>
        /// <param name="arg2">Check info</param>
        /// <returns>Equal or not</returns>
        public static bool operator ==(CheckInfo arg1, CheckInfo arg2)
        {
            // Delegates to Equals, which this struct does not override.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Check info inequality.(パブリック static オペレータ)
        /// </summary>
        /// <param name="arg1">Check info</param>
        /// <param name="arg2">Check info</param>
        /// <returns>Equal or not</returns>
        public static bool operator !=(CheckInfo arg1, CheckInfo arg2)
        {
            return !(arg1.Equals(arg2));
        }
        #endregion
    }
}
