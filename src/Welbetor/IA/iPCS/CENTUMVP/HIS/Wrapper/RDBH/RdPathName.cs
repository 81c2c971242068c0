/*
 * Carries an application's full path and a comment for it as a value type. Equality and hashing
 * are built from the two strings alone.
 */
using System;
using System.Runtime.InteropServices;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// ファイルパス情報
    /// </summary>
    public struct RdPathName
    {
        /// <summary>
        /// アプリケーションのフルパス名
        /// </summary>
        string pathName;

        /// <summary>
        /// アプリケーションのパスコメント
        /// </summary>
        string pathComment;

        /// <summary>
        /// アプリケーションのフルパス名
        /// </summary>
        public string PathName
        {
            get { return pathName; }
            set { pathName = value; }
        }

        /// <summary>
        /// アプリケーションのパスコメント
        /// </summary>
        public string PathComment
        {
            get { return pathComment; }
            set { pathComment = value; }
        }

        /// <summary>
        /// ハッシュ コードを返します。
        /// </summary>
        /// <returns>ハッシュ コード 返します。</returns>
        public override int GetHashCode()
        {
            // Null fields contribute 0, so a default-constructed struct, where both strings are
            // null, can be hashed without throwing.
            int p1 = 0;
            if (pathName != null)
            {
                p1 = pathName.GetHashCode();
            }
            int p2 = 0;
            if (pathComment != null)
            {
                p2 = pathComment.GetHashCode();
            }
            // With both fields null the result is 0. Because of XOR, swapping path and comment
            // leaves the hash unchanged.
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
        public static Boolean operator ==(RdPathName arg1, RdPathName arg2)
        {
            // Inherited ValueType.Equals compares each string with ordinal, case-sensitive string
            // equality, so paths differing only in letter case are unequal here.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// 比較演算子「!=」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator !=(RdPathName arg1, RdPathName arg2)
        {
            return !arg1.Equals(arg2);
        }

        #endregion
    }
}
