using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// 項目属性情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="itemInfReq">要求情報</param>
        /// <param name="itemInf">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitItemInf(byte accessNo, short groupNo, RdItemInfoReq[] itemInfReq, out RdItemInfo[] itemInf)
        {
            throw new NotImplementedException("issue #8: Item attributes and menus");
        }

        /// <summary>
        /// グループ指定なし形式での項目属性情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="unitItemReq">項目属性情報</param>
        /// <param name="itemInfo">読み出し要求情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitUnitItemInf(byte accessNo, RdUnitItemReq[] unitItemReq, out RdItemInfo[] itemInfo)
        {
            throw new NotImplementedException("issue #8: Item attributes and menus");
        }

        /// <summary>
        /// アイテムメニュー情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">レシピ種別</param>
        /// <param name="blockItem">対象情報</param>
        /// <param name="listNum">要求 / 実際のレコード数</param>
        /// <param name="itemMenu">アイテムメニュー情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitItemMenu(byte accessNo, short groupNo, RdRcpKind rcpKind, RdBlockItem blockItem, ref int listNum, out RdItemMenu[] itemMenu)
        {
            throw new NotImplementedException("issue #8: Item attributes and menus");
        }

        /// <summary>
        /// レシピメニュー情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">読出情報</param>
        /// <param name="listNum">要求 / 実際のレコード数</param>
        /// <param name="itemDsp">レシピメニュー情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitItemDsp(byte accessNo, short groupNo, RdRcpKind rcpKind, out int listNum, out RdItemDsp[] itemDsp)
        {
            throw new NotImplementedException("issue #8: Item attributes and menus");
        }

        /// <summary>
        /// 制御レシピ項目属性の読み出し
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">レシピ種別</param>
        /// <param name="itemAtrReq">レシピ要求情報</param>
        /// <param name="itemAtr">属性情報</param>
        /// <returns>関数実行結果</returns>
        public ulong RdWaitItemAtr(byte accessNo, short groupNo, RdRcpKind rcpKind, RdItemAtrReq itemAtrReq, out RdItemAtr itemAtr)
        {
            throw new NotImplementedException("issue #8: Item attributes and menus");
        }
    }
}
