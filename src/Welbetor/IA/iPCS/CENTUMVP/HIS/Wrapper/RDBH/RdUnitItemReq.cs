/*
 * Names one item by its plant, unit, common block and item name, as four plain strings for a
 * unit-item request. Nothing here validates the names; RdUnitItemReqMarshaler checks them when it
 * builds the native record. The hash XORs the four string hashes, and the operators use the
 * inherited field-by-field ValueType.Equals.
 */
using System;
using System.Runtime.InteropServices;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// ユニットアイテムリクエスト
    /// </summary>
    public struct RdUnitItemReq
    {
        /// <summary>
        /// プラント名
        /// </summary>
        string plantName;

        /// <summary>
        /// ユニット名
        /// </summary>
        string unitName;

        /// <summary>
        /// コモンブロック名
        /// </summary>
        string commonName;

        /// <summary>
        /// アイテム名
        /// </summary>
        string itemName;

        /// <summary>
        /// プラント名の取得及び設定
        /// </summary>
        public string PlantName
        {
            get { return plantName; }
            set { plantName = value; }
        }

        /// <summary>
        /// ユニット名称の取得及び設定
        /// </summary>
        public string UnitName
        {
            get { return unitName; }
            set { unitName = value; }
        }

        /// <summary>
        /// コモンブロック名の取得及び設定
        /// </summary>
        public string CommonName
        {
            get { return commonName; }
            set { commonName = value; }
        }

        /// <summary>
        /// アイテム名の取得及び設定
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
            // Each name contributes 0 when null, so a default struct with no names set still
            // hashes without throwing.
            int p1;
            if (plantName == null)
            {
                p1 = 0;
            }
            else
            {
                p1 = plantName.GetHashCode();
            }
            int p2;                        
            if (unitName == null)
            {
                p2 = 0;
            }
            else
            {
                p2 = unitName.GetHashCode();
            }
            int p3;
            if (commonName == null)
            {
                p3 = 0;
            }
            else
            {
                p3 = commonName.GetHashCode();
            }
            int p4;
            if(itemName == null)
            {
                p4 = 0;
            }
            else
            {
                p4 = itemName.GetHashCode();
            }
            // XOR ignores which field a value came from. For example, plant "P1" with unit null
            // hashes the same as plant null with unit "P1", and Equals separates them.
            return p4 ^ p3 ^ p2 ^ p1;
        }

        #region // 比較演算子

        /// <summary>
        /// 比較演算子「==」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator ==(RdUnitItemReq arg1, RdUnitItemReq arg2)
        {
            // ValueType.Equals compares all four strings by content; null equals only null, so an
            // unset name differs from an empty one.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// 比較演算子「!=」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator !=(RdUnitItemReq arg1, RdUnitItemReq arg2)
        {
            // The exact negation of ==.
            return !arg1.Equals(arg2);
        }

        #endregion
    }
}
