using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary> Implementation of rd_requ.h at rdx_rd_read_req (32bit)</summary>
    public struct RdReadReq
    {
        #region  メンバ変数
        // Member - Private 

        /// <summary> Batch ID 16Bytes </summary>
        private string batchID;

        /// <summary> COMMON BLOCK 名称 8Bytes </summary>
        private string commonName;

        /// <summary> ITEM 名称 8Bytes </summary>
        private string itemName;

        /// <summary> Top in the item number ARRAY 2Bytes </summary>
        private Int16 array1;

        /// <summary> Some items ARRAY number 2Bytes </summary>
        private Int16 array2;
        #endregion

        #region Public - プロパティ
        // Public - プロパティ
        /// <summary> Batch ID sets or gets the value. </summary>
        public string BatchID
        {
            get
            {
                // Null is returned as stored. The empty-string substitution used in
                // RcpNameCmntData is not applied here.
                return this.batchID;
            }

            set
            {
                this.batchID = value;
            }
        }

        /// <summary> COMMON BLOCK 名称 sets or gets the value. </summary>
        public string CommonName
        {
            get
            {
                return this.commonName;
            }

            set
            {
                this.commonName = value;
            }
        }

        /// <summary> ITEM 名称 sets or gets the value. </summary>
        public string ItemName
        {
            get
            {
                return this.itemName;
            }

            set
            {
                this.itemName = value;
            }
        }

        /// <summary> Top in the item number ARRAY sets or gets the value. </summary>
        public Int16 Array1
        {
            get
            {
                return this.array1;
            }

            set
            {
                this.array1 = value;
            }
        }

        /// <summary> Some items ARRAY number sets or gets the value. </summary>
        public Int16 Array2
        {
            get
            {
                return this.array2;
            }

            set
            {
                this.array2 = value;
            }
        }
        #endregion

        #region コンバーター
        // Converter
        /// <summary>
        /// RdReadReq hash code function.
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Each null string contributes 0, and all parts are combined with XOR.
            int batch = 0;
            if (this.batchID != null)
            {
                batch = this.batchID.GetHashCode();
            }

            int common = 0;
            if (this.commonName != null)
            {
                common = this.commonName.GetHashCode();
            }

            int item = 0;
            if (this.itemName != null)
            {
                item = this.itemName.GetHashCode();
            }

            // The two array words are hashed as Int16, so equal words in Array1 and Array2 cancel
            // each other in the XOR.
            return this.array2.GetHashCode() ^ this.array1.GetHashCode() ^ item ^ common ^ batch;
        }
        #endregion

        #region Public - オプション
        // Public - オプション
        /// <summary>
        /// RdReadReq equality.
        /// </summary>
        /// <param name="arg1">RdReadReq Data</param>
        /// <param name="arg2">RdReadReq Data</param>
        /// <returns>Equal or not</returns>
        public static bool operator ==(RdReadReq arg1, RdReadReq arg2)
        {
            // Delegates to Equals, which this struct does not override.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// RdReadReq inequality.
        /// </summary>
        /// <param name="arg1">RdReadReq Data</param>
        /// <param name="arg2">RdReadReq Data</param>
        /// <returns>Equal or not</returns>
        public static bool operator !=(RdReadReq arg1, RdReadReq arg2)
        {
            return !(arg1.Equals(arg2));
        }
        #endregion
    }
}
