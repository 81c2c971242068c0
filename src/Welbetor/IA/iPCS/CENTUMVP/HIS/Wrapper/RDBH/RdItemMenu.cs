/*
 * Pairs a menu label with its entry data as a small value type. The two strings are its whole
 * identity for hashing and for the equality operators, which use the inherited field-by-field
 * ValueType.Equals.
 */
using System;
using System.Runtime.InteropServices;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// アイテム表示パラメータ情報
    /// </summary>
    public struct RdItemMenu
    {
        /// <summary>
        /// メニューラベル
        /// </summary>
        string menuLabel;

        /// <summary>
        /// エントリデータ
        /// </summary>
        string entryData;

        /// <summary>
        /// メニューラベル
        /// </summary>
        public string MenuLabel
        {
            get { return menuLabel; }
            set { menuLabel = value; }
        }

        /// <summary>
        /// エントリデータ
        /// </summary>
        public string EntryData
        {
            get { return entryData; }
            set { entryData = value; }
        }

        /// <summary>
        /// ハッシュ コードを返します。
        /// </summary>
        /// <returns>ハッシュ コード 返します。</returns>
        public override int GetHashCode()
        {
            // A null string contributes 0, so a default struct with both fields null hashes to 0
            // rather than throwing.
            int p1 = 0;
            if (menuLabel != null)
            {
                p1 = menuLabel.GetHashCode();
            }

            int p2 = 0;
            if (entryData != null)
            {
                p2 = entryData.GetHashCode();
            }
            // XOR makes the hash symmetric. Label "A" with entry "B" hashes the same as label "B"
            // with entry "A", and equal label and entry give 0. Equals still tells these cases
            // apart.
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
        public static Boolean operator ==(RdItemMenu arg1, RdItemMenu arg2)
        {
            // Both strings are compared by content; null equals only null, so a null label and an
            // empty label are unequal.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// 比較演算子「!=」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator !=(RdItemMenu arg1, RdItemMenu arg2)
        {
            return !arg1.Equals(arg2);
        }

        #endregion
    }
}
