using System;
using System.Runtime.InteropServices;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// Implementation of rd_idl.h  Structure Definition - rd_function
    /// </summary>
    public struct RdFunction
    {
        #region  メンバ変数
        // メンバ - Public

        /// <summary> 混在可能ﾊﾟﾗﾒｰﾀ(bitで指定) </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.RDFuncMaxNum)]
        private byte[] para;

        /// <summary> Error code: rdbh_errcod </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.RDFuncMaxNum)]
        internal UInt32[] errCode;
        #endregion

        #region 公開 プロパティ
        // 公開 プロパティ
        /// <summary> 混在可能パラメータ(bitで指定) sets or gets the value. </summary>
        public byte[] Para { get { return this.para; } set { this.para = value; } }

        /// <summary> Error code: rdbh_errcod </summary>
        public ulong[] ErrCode
        {
            get { return this.errCode == null ? null : Array.ConvertAll(this.errCode, code => (ulong)code); }
            // The setter copies at most RDFuncMaxNum (64) values, and each ulong is cast to uint,
            // so the upper 32 bits are dropped (0x1_0000_0005 is stored as 5).
            set
            {
                // A default struct has no array yet, so one is allocated on the first set.
                if (this.errCode == null)
                {
                    this.errCode = new UInt32[Constants.RDFuncMaxNum];
                }

                // A null value leaves the existing codes as they are. The array is still
                // allocated.
                if (value != null)
                {
                    int maxIndex = this.errCode.Length;
                    int index;
                    int size = value.Length;
                    // With 5 values only indices 0 to 4 are written and the rest keep their old
                    // codes. With 80 values only the first 64 are copied.
                    int loopCount = size <= maxIndex ? size : maxIndex;

                    for(index = 0; index < loopCount; index++)
                    {
                        this.errCode[index] = (uint)value[index];
                    }
                }
            }
        }
        #endregion
    }
}
