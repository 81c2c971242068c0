using System;
using System.Runtime.InteropServices;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// 初期データ読込み要求リスト
    /// </summary>
    public struct RdInitReadReq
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
        /// 配列番号１
        /// </summary>
        Int16 array1;

        /// <summary>
        /// 配列番号２
        /// </summary>
        Int16 array2;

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
        /// 配列番号１
        /// </summary>
        public Int16 Array1
        {
            // A signed 16-bit index, stored unchanged.
            get { return array1; }
            set { array1 = value; }
        }

        /// <summary>
        /// 配列番号２
        /// </summary>
        public Int16 Array2
        {
            get { return array2; }
            set { array2 = value; }
        }

        /// <summary>
        /// ハッシュ コードを返します。
        /// </summary>
        /// <returns>ハッシュ コード 返します。</returns>
        public override int GetHashCode()
        {
            // A null name counts as 0.
            int name1Hash = 0;
            if (commonName != null)
            {
                name1Hash = commonName.GetHashCode();
            }

            int name2Hash = 0;
            if (itemName != null)
            {
                name2Hash = itemName.GetHashCode();
            }

            // XOR, so the name order does not affect the hash.
            int nameHash = name2Hash ^ name1Hash;

            // 上記以外のハッシュを計算
            int hash = array1.GetHashCode()
                    ^ array2.GetHashCode();

            // Equal array indexes cancel. For example, array1 5 and array2 5 add 0, the same as 0
            // and 0.
            return hash ^ nameHash;
        }

        #region // 比較演算子

        /// <summary>
        /// 比較演算子「==」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator ==(RdInitReadReq arg1, RdInitReadReq arg2)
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
        public static Boolean operator !=(RdInitReadReq arg1, RdInitReadReq arg2)
        {
            return !arg1.Equals(arg2);
        }

        #endregion
    }
}
