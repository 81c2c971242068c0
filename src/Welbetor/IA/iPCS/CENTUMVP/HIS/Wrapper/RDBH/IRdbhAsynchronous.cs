using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// データアクセスライブラリクラス仮想インタフェース(非同期関数)
    /// </summary>
    public interface IRdbhAsynchronous : IDisposable
    {
        /// <summary>
        /// 要求の同時発行関数
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="readReq">読み出し要求情報</param>
        /// <param name="readAns">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdSndRead(byte accessNo, short groupNo, RdReadReq[] readReq, out RdReadAns[] readAns);
        
        
        
        /// <summary>
        /// グループ指定無し形式での要求の同時発行関数
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="unitReadReq">読み出し要求情報</param>
        /// <param name="readAns">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdSndUnitRead(byte accessNo, RdUnitReadReq[] unitReadReq, out RdReadAns[] readAns);
        
        /// <summary>
        /// 結果受信関数
        /// </summary>
        /// <param name="function">処理種別及び結果受信バッファ情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdRcvAll(ref RdFunction function);

        /// <summary>
        /// 非同期I/Oクリア関数
        /// </summary>
        /// <returns>関数実行結果</returns>
        ulong RdClear();
    }
}
