using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// 各種モード表示及びソフトキー情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdOverView">各種モード情報</param>
        /// <param name="rdSoftKey">ソフトキー情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitOverView(byte accessNo, short groupNo, out RdOverView[] rdOverView, out RdSoftKey[] rdSoftKey)
        {
            throw new NotImplementedException("issue #9: Overview and soft keys");
        }

        /// <summary>
        /// 各種モード情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdOverView">各種モード情報</param>
        /// <param name="rdSoftKey">ソフトキー属性</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitOverView2(byte accessNo, short groupNo, out RdOverView2[] rdOverView, out RdSoftKey[] rdSoftKey)
        {
            throw new NotImplementedException("issue #9: Overview and soft keys");
        }
    }
}
