using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// レシピ情報及びコメントの読み出し
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="trainName">トレイン名</param>
        /// <param name="kind">読出情報</param>
        /// <param name="offset">読み出しオフセット</param>
        /// <param name="ndt">要求 / 実際の各ステーションリニアアドレスレコード数</param>
        /// <param name="rcpNameCmnt">レシピ情報及びコメント</param>
        /// <param name="okind">出力情報</param>
        /// <param name="rcpMaxNum">最大レシピ本数</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitRcpName(byte accessNo, short groupNo, string trainName, short kind, int offset, int ndt, out RdRcpNameCmnt[] rcpNameCmnt, out short okind, out ushort rcpMaxNum)
        {
            throw new NotImplementedException("issue #7: Recipe catalogue");
        }

        /// <summary>
        /// レシピ情報の取得
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpNo">レシピ番号(Flash Mem. によって制限されます）</param>
        /// <param name="rcpInfo">レシピ情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitRcpInf(byte accessNo, short groupNo, short rcpNo, out RdRcpInfo[] rcpInfo)
        {
            throw new NotImplementedException("issue #7: Recipe catalogue");
        }

        /// <summary>
        /// グループ管理レシピ記述情報の取得
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="kind">取得リストの識別子</param>
        /// <param name="offset">取得リストの取得開始位置</param>
        /// <param name="rcpDesc">グループ管理レシピ記述情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitRcpDesc(byte accessNo, short groupNo, RdRcpKind kind, int offset, out RdRcpDesc[] rcpDesc)
        {
            throw new NotImplementedException("issue #7: Recipe catalogue");
        }
    }
}
