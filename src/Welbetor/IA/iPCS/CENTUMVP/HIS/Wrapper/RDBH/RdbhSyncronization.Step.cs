/*
 * Reads step records at three levels of a unit recipe (unit, operation and phase), and the SFC
 * step display data of a batch. The step readers share one pattern. The caller's ref count sets
 * the buffer capacity in records, and the buffer is sized in bytes from the managed record size.
 * The count is pinned so the native call writes the actual record count straight into the caller's
 * variable, and that many records are converted with RdbhCommon.ToStructures. The SFC reader
 * instead uses a fixed byte buffer of SFCMaxFileSize and returns raw bytes. Numeric arguments are
 * checked before any native memory is taken, and a nonzero native result returns getErrorCode with
 * an empty array.
 */
using System;
using System.Runtime.InteropServices;
using msclr.interop;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;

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
        public unsafe ulong RdWaitUnitStepInfo(byte accessNo, short groupNo, RdRcpKind rcpKind, short unitRcpNo, ref int ndt, out RdUnitStepInfo[] unitStepInfo)
        {
            validateRecipeGroupNo(groupNo, "RdWaitUnitStepInfo");
            // Unit recipe numbers below 1 fail with the invalid-unit-recipe-number code.
            validateRange(unitRcpNo >= 1, "unitRcpNo", Resource.ArgumentOutOfRangeException_RDBHUnitRcpNoOutOfRange, RDBHErrorCode.RdbhErrInvalidUnitRcpNo, "RdWaitUnitStepInfo");
            _Rdbh* rdbh = this.Rdbh;
            unitStepInfo = new RdUnitStepInfo[0];
            using (marshal_context context = new marshal_context())
            {
                RdRcpKind k = rcpKind;
                // The recipe kind is marshalled from a local copy into the native form passed to
                // the call.
                _RdRcpKind* kind = context.MarshalRdRcpKind(&k);
                // The capacity is ndt records of the managed RdUnitStepInfo size. With ndt of 5
                // and a 40-byte record, the buffer would be 200 bytes.
                byte* ans = context.NewArray<byte>(ndt * Marshal.SizeOf<RdUnitStepInfo>());
                // Pinning ndt gives the native call the address of the caller's own variable, so
                // the count is updated in place rather than copied back after the call.
                fixed (int* count = &ndt)
                {
                    if (NativeMethods.RdWaitUnitStepInfo(rdbh, accessNo, groupNo, kind, unitRcpNo, count, ans) != 0)
                    {
                        return getErrorCode("RdWaitUnitStepInfo");
                    }
                }
                // The count used here is the value the native call left in ndt, so the array
                // length equals the number of records reported.
                unitStepInfo = RdbhCommon.ToStructures<RdUnitStepInfo>(ans, ndt);
            }
            return 0;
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
        public unsafe ulong RdWaitOperationStepInfo(byte accessNo, short groupNo, RdRcpKind rcpKind, short unitRcpNo, short operationNo, ref int listNum, out RdOperationStepInfo[] stepInf)
        {
            validateRecipeGroupNo(groupNo, "RdWaitOperationStepInfo");
            validateRange(unitRcpNo >= 1, "unitRcpNo", Resource.ArgumentOutOfRangeException_RDBHUnitRcpNoOutOfRange, RDBHErrorCode.RdbhErrInvalidUnitRcpNo, "RdWaitOperationStepInfo");
            // Operation numbers must lie from 1 to MaxNoOperationsSupported. Outside that range
            // the check reports RdbhErrReqPara rather than a dedicated operation-number code.
            validateRange(operationNo >= 1 && operationNo <= Constants.MaxNoOperationsSupported, "operationNo", Resource.ArgumentOutOfRangeException_RDBHOperationNoOutOfRange, RDBHErrorCode.RdbhErrReqPara, "RdWaitOperationStepInfo");
            _Rdbh* rdbh = this.Rdbh;
            stepInf = new RdOperationStepInfo[0];
            using (marshal_context context = new marshal_context())
            {
                RdRcpKind k = rcpKind;
                _RdRcpKind* kind = context.MarshalRdRcpKind(&k);
                // listNum plays the same role as ndt in the unit reader: capacity before the call,
                // actual record count after it.
                byte* ans = context.NewArray<byte>(listNum * Marshal.SizeOf<RdOperationStepInfo>());
                fixed (int* count = &listNum)
                {
                    if (NativeMethods.RdWaitOperationStepInfo(rdbh, accessNo, groupNo, kind, unitRcpNo, operationNo, count, ans) != 0)
                    {
                        return getErrorCode("RdWaitOperationStepInfo");
                    }
                }
                stepInf = RdbhCommon.ToStructures<RdOperationStepInfo>(ans, listNum);
            }
            return 0;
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
        public unsafe ulong RdWaitPhaseStepInfo(byte accessNo, short groupNo, RdRcpKind rcpKind, short unitRcpNo, short operationNo, short phaseNo, ref int listNum, out RdPhaseStepInfo[] stepInf)
        {
            validateRecipeGroupNo(groupNo, "RdWaitPhaseStepInfo");
            validateRange(unitRcpNo >= 1, "unitRcpNo", Resource.ArgumentOutOfRangeException_RDBHUnitRcpNoOutOfRange, RDBHErrorCode.RdbhErrInvalidUnitRcpNo, "RdWaitPhaseStepInfo");
            // The unit and operation checks match the operation-level reader, and phaseNo is
            // passed to the native call as given.
            validateRange(operationNo >= 1 && operationNo <= Constants.MaxNoOperationsSupported, "operationNo", Resource.ArgumentOutOfRangeException_RDBHOperationNoOutOfRange, RDBHErrorCode.RdbhErrReqPara, "RdWaitPhaseStepInfo");
            _Rdbh* rdbh = this.Rdbh;
            stepInf = new RdPhaseStepInfo[0];
            using (marshal_context context = new marshal_context())
            {
                RdRcpKind k = rcpKind;
                _RdRcpKind* kind = context.MarshalRdRcpKind(&k);
                // The buffer is sized from the managed RdPhaseStepInfo size, so its layout must
                // match the native phase records.
                byte* ans = context.NewArray<byte>(listNum * Marshal.SizeOf<RdPhaseStepInfo>());
                fixed (int* count = &listNum)
                {
                    if (NativeMethods.RdWaitPhaseStepInfo(rdbh, accessNo, groupNo, kind, unitRcpNo, operationNo, phaseNo, count, ans) != 0)
                    {
                        return getErrorCode("RdWaitPhaseStepInfo");
                    }
                }
                // listNum now holds the count the native call reported, and exactly that many
                // records are converted.
                stepInf = RdbhCommon.ToStructures<RdPhaseStepInfo>(ans, listNum);
            }
            return 0;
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
            // オペレーション番号 0: ユニットレシピのステップ表示
            return this.RdWaitSfcDsp(accessNo, groupNo, batchID, unitRcpNo, offset, out size, out sfcDsp, 0);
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
        public unsafe ulong RdWaitSfcDsp(byte accessNo, short groupNo, string batchID, short unitRcpNo, int offset, out int size, out byte[] sfcDsp, ushort operationIndex)
        {
            // Checks run in a fixed order (group number, batch ID, then unit recipe number), so
            // the first failing one determines the outcome.
            validateRecipeGroupNo(groupNo, "RdWaitSfcDsp");
            // A null or empty batch ID throws an ArgumentException, passed through
            // RdbhCommon.LogError with the batch-ID error code, instead of returning a result
            // code.
            if (string.IsNullOrEmpty(batchID))
            {
                throw RdbhCommon.LogError(new ArgumentException(Resource.ArgumentException_InvalidBatchID), RDBHErrorCode.RdbhErrNotExistBatchID, this.GetType().Name + ".RdWaitSfcDsp");
            }
            validateRange(unitRcpNo >= 1, "unitRcpNo", Resource.ArgumentOutOfRangeException_RDBHUnitRcpNoOutOfRange, RDBHErrorCode.RdbhErrInvalidUnitRcpNo, "RdWaitSfcDsp");
            _Rdbh* rdbh = this.Rdbh;
            // size and sfcDsp are set before the native call, so an error return leaves 0 and an
            // empty array.
            size = 0;
            sfcDsp = new byte[0];
            using (marshal_context context = new marshal_context())
            {
                // The buffer always has SFCMaxFileSize bytes, and count starts at that same
                // capacity.
                byte* ans = context.NewArray<byte>(Constants.SFCMaxFileSize);
                int count = Constants.SFCMaxFileSize;
                // batchID is pinned and passed as a pointer to its UTF-16 characters, and
                // operationIndex goes through unchanged.
                fixed (char* batch = batchID)
                {
                    if (NativeMethods.RdWaitSfcDsp(rdbh, accessNo, groupNo, batch, unitRcpNo, offset, &count, ans, operationIndex) != 0)
                    {
                        return getErrorCode("RdWaitSfcDsp");
                    }
                }
                // The native call replaced count with the number of bytes written. That number
                // becomes both size and the length of sfcDsp, so the two always agree on success.
                size = count;
                sfcDsp = new ReadOnlySpan<byte>(ans, count).ToArray();
            }
            return 0;
        }
    }
}
