using System;
using System.Runtime.InteropServices;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// ブロックアイテム名情報
    /// </summary>
    public struct RdBlockItem
    {
        /// <summary>
        /// コモンブロック名
        /// </summary>
        string commonName;

        /// <summary>
        /// アイテム名
        /// </summary>
        string itemName;

        /// <summary>
        /// コモンブロック名
        /// </summary>
        public string CommonName
        {
            // Plain string, and null is kept as null.
            get { return commonName; }
            set { commonName = value; }
        }

        /// <summary>
        /// アイテム名
        /// </summary>
        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }

        /// <summary>
        /// ハッシュ コードを返します。
        /// </summary>
        /// <returns>ハッシュ コード 返します。</returns>
        public override int GetHashCode()
        {
            // A null name counts as 0.
            int p1 = 0;
            if (commonName != null)
            {
                p1 = commonName.GetHashCode();
            }

            int p2 = 0;
            if(itemName != null)
            {
                p2 = itemName.GetHashCode();
            }
            // XOR, so swapping the common block name and the item name gives the same hash.
            return p2 ^ p1;
        }

        #region // 比較演算子

        /// <summary>
        /// 比較演算子「==」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator ==(RdBlockItem arg1, RdBlockItem arg2)
        {
            // Field-by-field ValueType.Equals. Strings compare by value.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// 比較演算子「!=」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator !=(RdBlockItem arg1, RdBlockItem arg2)
        {
            return !arg1.Equals(arg2);
        }

        #endregion
    }   
}
