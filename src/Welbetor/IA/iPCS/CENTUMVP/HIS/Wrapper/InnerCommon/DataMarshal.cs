using System;
using System.Text;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon
{
    /// <summary>
    /// 固定長テキスト領域と文字列の変換 (データのコードページ: Shift_JIS)
    /// </summary>
    internal static class DataMarshal
    {
        #region メソッド
        // メソッド - Internal

        /// <summary>
        /// 文字列を Shift_JIS で固定長領域へ書き込む。領域に収まらない分は切り捨て、残りは 0 で埋める。
        /// </summary>
        /// <param name="value">文字列 (null は空文字列)</param>
        /// <param name="buffer">書き込み先の領域</param>
        public static void StringToByteArray(string value, byte[] buffer)
        {
            Array.Clear(buffer, 0, buffer.Length);
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            byte[] bytes = Encoding.GetEncoding("Shift_JIS").GetBytes(value);
            Array.Copy(bytes, buffer, Math.Min(bytes.Length, buffer.Length));
        }

        /// <summary>
        /// 固定長領域を Shift_JIS の文字列として読む。最初の 0 の手前までを文字列とする。
        /// </summary>
        /// <param name="buffer">読み出す領域</param>
        /// <returns>文字列</returns>
        public static string ByteArrayToString(byte[] buffer)
        {
            int length = Array.IndexOf(buffer, (byte)0);
            if (length < 0)
            {
                length = buffer.Length;
            }

            return Encoding.GetEncoding("Shift_JIS").GetString(buffer, 0, length);
        }
        #endregion
    }
}
