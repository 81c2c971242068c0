using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary> Implementation of rd_requ.h at rdx_rd_unit_read_req </summary>
    public struct RdUnitReadReq
    {
        #region メンバ変数
        // Member - Private 
        /// <summary> Plant name 8bytes </summary>
        private String plantName;

        /// <summary> Unit name 8bytes </summary>
        private String unitName;

        /// <summary> COMMON BLOCK 名称 8Bytes </summary>
        private String commonName;

        /// <summary> ITEM 名称 8Bytes </summary>
        private String itemName;

        /// <summary> Top in the item number ARRAY 2Bytes </summary>
        private Int16 array1;

        /// <summary> Some items ARRAY number 2Bytes </summary>
        private Int16 array2;
        #endregion

        #region 公開 プロパティ
        // 公開 プロパティ
        /// <summary> Plant name sets or gets the value. </summary>
        public string PlantName { get { return this.plantName; } set { this.plantName = value; } }

        /// <summary> Unit name sets or gets the value. </summary>
        public string UnitName { get { return this.unitName; } set { this.unitName = value; } }

        /// <summary> COMMON BLOCK 名称 sets or gets the value. </summary>
        public string CommonName { get { return this.commonName; } set { this.commonName = value; } }

        /// <summary> ITEM 名称 sets or gets the value. </summary>
        public string ItemName { get { return this.itemName; } set { this.itemName = value; } }

        /// <summary> Top in the item number ARRAY sets or gets the value. </summary>
        public Int16 Array1 { get { return this.array1; } set { this.array1 = value; } }

        /// <summary> Some items ARRAY number sets or gets the value. </summary>
        public Int16 Array2 { get { return this.array2; } set { this.array2 = value; } }
        #endregion

        #region コンバーター
        // Converter

        /// <summary>
        /// RdUnitReadReq hash code function.
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Same XOR scheme as RdReadReq, with plant and unit names added. Null strings
            // contribute 0.
            int plant = 0;
            if (this.plantName != null)
            {
                plant = this.plantName.GetHashCode();
            }

            int unit = 0;
            if (this.unitName != null)
            {
                unit = this.unitName.GetHashCode();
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

            return this.array2.GetHashCode() ^ this.array1.GetHashCode() ^ item ^ common ^ unit ^ plant;
        }
        #endregion

        #region Public - オプション
        // Public - オプション
        /// <summary>
        /// RdUnitReadReq equality.
        /// </summary>
        /// <param name="arg1">RdUnitReadReq Data</param>
        /// <param name="arg2">RdUnitReadReq Data</param>
        /// <returns>Equal or not</returns>
        public static bool operator ==(RdUnitReadReq arg1, RdUnitReadReq arg2)
        {
            // Delegates to Equals, which this struct does not override.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// RdUnitReadReq inequality.
        /// </summary>
        /// <param name="arg1">RdUnitReadReq Data</param>
        /// <param name="arg2">RdUnitReadReq Data</param>
        /// <returns>Equal or not</returns>
        public static bool operator !=(RdUnitReadReq arg1, RdUnitReadReq arg2)
        {
            return !(arg1.Equals(arg2));
        }
        #endregion
    }
}
