using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// トレイン名情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="recipeNo">レシピ番号</param>
        /// <param name="ndt">要求 / 実際のレコード数</param>
        /// <param name="rdTrainName">読み出し要求情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitTrainInfo(byte accessNo, short groupNo, short recipeNo, ref int ndt, out RdTrainName[] rdTrainName)
        {
            throw new NotImplementedException("issue #6: Trains, paths and units");
        }

        /// <summary>
        /// パス名情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="trainName">トレイン名</param>
        /// <param name="recipeNo">レシピ番号</param>
        /// <param name="listNum">要求 / 実際のレコード数</param>
        /// <param name="rdPathName">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitPathInfo(byte accessNo, short groupNo, string trainName, short recipeNo, ref int listNum, out RdPathName[] rdPathName)
        {
            throw new NotImplementedException("issue #6: Trains, paths and units");
        }

        /// <summary>
        /// 2重化ユニットメニュー情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">読出情報</param>
        /// <param name="trainName">トレイン名</param>
        /// <param name="unitRcpNo">ユニットレシピNo</param>
        /// <param name="ndt">要求 / 実際のリード対象レコード数</param>
        /// <param name="unitName">ユニットメニュー情報名</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitUnitMenu2(byte accessNo, short groupNo, RdRcpKind rcpKind, string trainName, short unitRcpNo, ref int ndt, out RdUnitName[] unitName)
        {
            throw new NotImplementedException("issue #6: Trains, paths and units");
        }

        /// <summary>
        /// ビュー操作用のユニット名一覧リストをを読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNumber">グループ番号</param>
        /// <param name="trainName">トレイン名称</param>
        /// <param name="recipeNumber">レシピ番号</param>
        /// <param name="pathName">パス名称</param>
        /// <param name="ndt">読出ユニット名情報数/読出ユニット名情報リスト数</param>
        /// <param name="rdUnitName">ユニット名情報リスト</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitUnitName(byte accessNo, short groupNumber, string trainName, short recipeNumber, string pathName, ref int ndt, out RdUnitName[] rdUnitName)
        {
            throw new NotImplementedException("issue #6: Trains, paths and units");
        }
    }
}
