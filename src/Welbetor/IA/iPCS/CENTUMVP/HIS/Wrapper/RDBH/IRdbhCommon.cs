using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// データアクセスライブラリクラス仮想インタフェース(共通関数)
    /// </summary>
    public interface IRdbhCommon : IDisposable
    {
        /// <summary>
        /// 各クライアントにおいて他サーバに対するアクセス情報を登録する
        /// </summary>
        /// <param name="projectName">使用するプロジェクト名</param>
        /// <param name="option">オプション情報</param>
        /// <param name="pp">このライブラリを一意に識別するための情報</param>
        /// <returns>リターンコード</returns>
        ulong RdOpen(string projectName, int option, ref IntPtr pp);

        /// <summary>
        /// ユーザがこのライブラリを使用する不要がなくなったとき,アクセス情報を抹消する.
        /// </summary>
        /// <param name="pp">ppの情報</param>
        /// <returns>リターンコード</returns>
        ulong RdClose(IntPtr pp);        
    }
}
