using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhAsynchronous
    {
        /// <summary>
        /// 要求の同時発行関数
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="readReq">読み出し要求情報</param>
        /// <param name="readAns">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdSndRead(byte accessNo, short groupNo, RdReadReq[] readReq, out RdReadAns[] readAns)
        {
            throw new NotImplementedException("issue #4: Asynchronous reads with the session's event");
        }

        /// <summary>
        /// グループ指定無し形式での要求の同時発行関数
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="unitReadReq">読み出し要求情報</param>
        /// <param name="readAns">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdSndUnitRead(byte accessNo, RdUnitReadReq[] unitReadReq, out RdReadAns[] readAns)
        {
            throw new NotImplementedException("issue #4: Asynchronous reads with the session's event");
        }

        /// <summary>
        /// 結果受信関数
        /// </summary>
        /// <param name="function">処理種別及び結果受信バッファ情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdRcvAll(ref RdFunction function)
        {
            throw new NotImplementedException("issue #4: Asynchronous reads with the session's event");
        }

        /// <summary>
        /// 非同期I/Oクリア関数
        /// </summary>
        /// <returns>関数実行結果</returns>
        public ulong RdClear()
        {
            throw new NotImplementedException("issue #4: Asynchronous reads with the session's event");
        }
    }
}
