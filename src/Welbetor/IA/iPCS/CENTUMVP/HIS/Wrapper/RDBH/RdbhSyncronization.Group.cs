using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// グループ情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdGroupInfo">グループ情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitGrpInfo(byte accessNo, short groupNo, out RdGroupInfo[] rdGroupInfo)
        {
            throw new NotImplementedException("issue #5: Group information");
        }

        /// <summary>
        /// コメント付グループ番号情報、コメント情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="ndt">要求 / 実際のレコード数</param>
        /// <param name="grpNoComment">グループ番号情報、コメント情報</param>        
        /// <returns>関数実行結果</returns>
        public ulong RdWaitRcpGroupComment(byte accessNo, ref int ndt, out RdRcpGrpNoComment[] grpNoComment)
        {
            throw new NotImplementedException("issue #5: Group information");
        }

        /// <summary>
        /// 運用グループ情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdGroupInfo2">運用グループ情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitGroupInfo2(byte accessNo, short groupNo, out RdGroupInfo2[] rdGroupInfo2)
        {
            throw new NotImplementedException("issue #5: Group information");
        }

        /// <summary>
        /// サブグループノード情報の取得
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="offset">読み出しオフセット（Flash Mem. によって制限されます）</param>
        /// <param name="ndt">要求記録数(Flash Mem. によって制限されます）</param>
        /// <param name="readCount">要求ノード/実際に読み出されたノード数</param>
        /// <param name="subGroupNodes">サブグループノード情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitSubGrpNode(byte accessNo, short groupNo, short offset, short ndt, ref int readCount, out RdSubGrpNode[] subGroupNodes)
        {
            throw new NotImplementedException("issue #5: Group information");
        }
    }
}
