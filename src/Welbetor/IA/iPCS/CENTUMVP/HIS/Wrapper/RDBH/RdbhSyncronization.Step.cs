using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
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
        public ulong RdWaitUnitStepInfo(byte accessNo, short groupNo, RdRcpKind rcpKind, short unitRcpNo, ref int ndt, out RdUnitStepInfo[] unitStepInfo)
        {
            throw new NotImplementedException("issue #10: Steps and SFC display");
        }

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
        public ulong RdWaitOperationStepInfo(byte accessNo, short groupNo, RdRcpKind rcpKind, short unitRcpNo, short operationNo, ref int listNum, out RdOperationStepInfo[] stepInf)
        {
            throw new NotImplementedException("issue #10: Steps and SFC display");
        }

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
        public ulong RdWaitPhaseStepInfo(byte accessNo, short groupNo, RdRcpKind rcpKind, short unitRcpNo, short operationNo, short phaseNo, ref int listNum, out RdPhaseStepInfo[] stepInf)
        {
            throw new NotImplementedException("issue #10: Steps and SFC display");
        }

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
        public ulong RdWaitSfcDsp(byte accessNo, short groupNo, string batchID, short unitRcpNo, int offset, out int size, out byte[] sfcDsp)
        {
            throw new NotImplementedException("issue #10: Steps and SFC display");
        }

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
        public ulong RdWaitSfcDsp(byte accessNo, short groupNo, string batchID, short unitRcpNo, int offset, out int size, out byte[] sfcDsp, ushort operationIndex)
        {
            throw new NotImplementedException("issue #10: Steps and SFC display");
        }
    }
}
