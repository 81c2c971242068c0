using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// データアクセスライブラリクラス仮想インタフェース(同期関数)
    /// </summary>
    public interface IRdbhSyncronization : IDisposable
    {                
        /// <summary>
        /// 要求の同時発行/結果待ち合わせ関数
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="readReq">読み出し要求情報</param>
        /// <param name="readAns">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitRead(byte accessNo, short groupNo, RdReadReq[] readReq, out RdReadAns[] readAns);
        
        /// <summary>
        /// グループ指定無し形式での要求の同時発行/結果待ち合わせ関数
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="unitReadReq">読み出し要求情報</param>
        /// <param name="readAns">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitUnitRead(byte accessNo, RdUnitReadReq[] unitReadReq, out RdReadAns[] readAns);

        
        /// <summary>
        /// トレイン名情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="recipeNo">レシピ番号</param>
        /// <param name="ndt">要求 / 実際のレコード数</param>
        /// <param name="rdTrainName">読み出し要求情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitTrainInfo(byte accessNo, short groupNo, short recipeNo, ref int ndt, out RdTrainName[] rdTrainName);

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
        ulong RdWaitPathInfo(byte accessNo, short groupNo, string trainName, short recipeNo, ref int listNum, out RdPathName[] rdPathName);

        /// <summary>
        /// グループ情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdGroupInfo">グループ情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitGrpInfo(byte accessNo, short groupNo, out RdGroupInfo[] rdGroupInfo);

        /// <summary>
        /// コメント付グループ番号情報、コメント情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="ndt">要求 / 実際のレコード数</param>
        /// <param name="grpNoComment">グループ番号情報、コメント情報</param>        
        /// <returns>関数実行結果</returns>
        ulong RdWaitRcpGroupComment(byte accessNo, ref int ndt, out RdRcpGrpNoComment[] grpNoComment);
        
        /// <summary>
        /// 各種モード表示及びソフトキー情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdOverView">各種モード情報</param>
        /// <param name="rdSoftKey">ソフトキー情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitOverView(byte accessNo, short groupNo, out RdOverView[] rdOverView, out RdSoftKey[] rdSoftKey);

        /// <summary>
        /// 項目属性情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="itemInfReq">要求情報</param>
        /// <param name="itemInf">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitItemInf(byte accessNo, short groupNo, RdItemInfoReq[] itemInfReq, out RdItemInfo[] itemInf);

        /// <summary>
        /// グループ指定なし形式での項目属性情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="unitItemReq">項目属性情報</param>
        /// <param name="itemInfo">読み出し要求情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitUnitItemInf(byte accessNo, RdUnitItemReq[] unitItemReq, out RdItemInfo[] itemInfo);

        /// <summary>
        /// ステップレコード情報を読み出す（ユニット）
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">レシピ種別（常にレシピ現状[Rd_RcpKindG2R]を指定）</param>
        /// <param name="unitRcpNo">ユニットレシピNo</param>
        /// <param name="ndt">要求 / 実際のリード対象レコード数</param>
        /// <param name="unitStepInfo">ステップレコード情報（ユニット）</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitUnitStepInfo(byte accessNo, short groupNo, RdRcpKind rcpKind, short unitRcpNo, ref int ndt, out RdUnitStepInfo[] unitStepInfo);

        /// <summary>
        /// ステップレコード情報を読み出す（オペレーション）
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">レシピ種別</param>
        /// <param name="unitRcpNo">ユニットレシピNo</param>
        /// <param name="operationNo">オペレーションNo</param>
        /// <param name="listNum">リスト数</param>
        /// <param name="stepInf">ステップ情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitOperationStepInfo(byte accessNo, short groupNo, RdRcpKind rcpKind, short unitRcpNo, short operationNo, ref int listNum, out RdOperationStepInfo[] stepInf);
        
        /// <summary>
        /// ステップレコード情報を読み出す（フェーズ）
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">レシピ種別</param>
        /// <param name="unitRcpNo">ユニットレシピNo</param>
        /// <param name="operationNo">オペレーションNo</param>
        /// <param name="phaseNo">フェーズNo</param>
        /// <param name="listNum">リスト数</param>
        /// <param name="stepInf">ステップ情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitPhaseStepInfo(byte accessNo, short groupNo, RdRcpKind rcpKind, short unitRcpNo, short operationNo, short phaseNo, ref int listNum, out RdPhaseStepInfo[] stepInf);

        /// <summary>
        /// 運用グループ情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdGroupInfo2">運用グループ情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitGroupInfo2(byte accessNo, short groupNo, out RdGroupInfo2[] rdGroupInfo2);

        /// <summary>
        /// 各種モード情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdOverView">各種モード情報</param>
        /// <param name="rdSoftKey">ソフトキー属性</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitOverView2(byte accessNo, short groupNo, out RdOverView2[] rdOverView, out RdSoftKey[] rdSoftKey);

        /// <summary>
        /// バッチのステップ表示情報を取得する
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="batchID">バッチ ID  (Null終端文字列(20byte))</param>
        /// <param name="unitRcpNo">ユニットレシピNo</param>
        /// <param name="offset">読み出しオフセット</param>
        /// <param name="size">要求ノード数/実際のノード数</param>
        /// <param name="sfcDsp">バッチのSFCステップ表示情報を格納したバッファへのポインタ</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitSfcDsp(byte accessNo, short groupNo, string batchID, short unitRcpNo, int offset, out int size, out byte[] sfcDsp);

        /// <summary>
        /// バッチのステップ表示情報を取得する（内部用）
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="batchID">バッチ ID  (Null終端文字列(20byte))</param>
        /// <param name="unitRcpNo">ユニットレシピNo</param>
        /// <param name="offset">読み出しオフセット</param>
        /// <param name="size">要求ノード数/実際のノード数</param>
        /// <param name="sfcDsp">バッチのSFCステップ表示情報を格納したバッファへのポインタ</param>
        /// <param name="operationIndex">オペレーション番号</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitSfcDsp(byte accessNo, short groupNo, string batchID, short unitRcpNo, int offset, out int size, out byte[] sfcDsp, ushort operationIndex);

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
        ulong RdWaitUnitMenu2(byte accessNo, short groupNo, RdRcpKind rcpKind, string trainName, short unitRcpNo, ref int ndt, out RdUnitName[] unitName);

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
        ulong RdWaitItemMenu(byte accessNo, short groupNo, RdRcpKind rcpKind, RdBlockItem blockItem, ref int listNum, out RdItemMenu[] itemMenu);

        /// <summary>
        /// プロセス入出力初期値読み出し
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="recipeNo">レシピNo</param>
        /// <param name="initReadReq">初期値読出情報</param>
        /// <param name="readAns">読出結果</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitInitRead(byte accessNo, short groupNo, short recipeNo, RdInitReadReq[] initReadReq, out RdReadAns[] readAns);

        /// <summary>
        /// レシピメニュー情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">読出情報</param>
        /// <param name="listNum">要求 / 実際のレコード数</param>
        /// <param name="itemDsp">レシピメニュー情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitItemDsp(byte accessNo, short groupNo, RdRcpKind rcpKind, out int listNum, out RdItemDsp[] itemDsp);

        /// <summary>
        /// 制御レシピ項目属性の読み出し
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">レシピ種別</param>
        /// <param name="itemAtrReq">レシピ要求情報</param>
        /// <param name="itemAtr">属性情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitItemAtr(byte accessNo, short groupNo, RdRcpKind rcpKind, RdItemAtrReq itemAtrReq, out RdItemAtr itemAtr);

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
        ulong RdWaitRcpName(byte accessNo, short groupNo, string trainName, short kind, int offset, int ndt, out RdRcpNameCmnt[] rcpNameCmnt, out short okind, out ushort rcpMaxNum);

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
        ulong RdWaitSubGrpNode(byte accessNo, short groupNo, short offset, short ndt, ref int readCount, out RdSubGrpNode[] subGroupNodes);

        /// <summary>
        /// レシピ情報の取得
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpNo">レシピ番号(Flash Mem. によって制限されます）</param>
        /// <param name="rcpInfo">レシピ情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitRcpInf(byte accessNo, short groupNo, short rcpNo, out RdRcpInfo[] rcpInfo);

        /// <summary>
        /// グループ管理レシピ記述情報の取得
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="kind">取得リストの識別子</param>
        /// <param name="offset">取得リストの取得開始位置</param>
        /// <param name="rcpDesc">グループ管理レシピ記述情報</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitRcpDesc(byte accessNo, short groupNo, RdRcpKind kind, int offset, out RdRcpDesc[] rcpDesc);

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
        ulong RdWaitUnitName(byte accessNo, short groupNumber, string trainName, short recipeNumber, string pathName, ref int ndt, out RdUnitName[] rdUnitName);

        /// <summary>
        /// コントロールレシピへの書込み
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="ndt">要求書込み記録数（常に1を指定）</param>
        /// <param name="wrtReq">書き込み要求情報</param>
        /// <param name="wrtAns">書き込み結果</param>
        /// <returns>関数実行結果</returns>
        ulong RdWaitWcfm(byte accessNo, short groupNo, int ndt, RdWriteReq[] wrtReq, out ushort[] wrtAns);
        
        
    }

}
