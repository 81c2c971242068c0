/*
 * Issues a batch of read or write requests in one native call and waits for all of the answers.
 * Each method marshals the managed request array into a native array through the context and
 * allocates an answer buffer. It then calls the native function with the request count and, on
 * success, converts exactly that many answers back. A nonzero native result returns getErrorCode
 * for that function, and the out array is left empty. The group-based calls check the group number
 * first, and the initial-value read also requires a recipe number of at least 1. The unit read
 * takes no group number and so does no group check.
 */
using System;
using msclr.interop;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// 要求の同時発行/結果待ち合わせ関数
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="readReq">読み出し要求情報</param>
        /// <param name="readAns">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitRead(byte accessNo, short groupNo, RdReadReq[] readReq, out RdReadAns[] readAns)
        {
            validateRecipeGroupNo(groupNo, "RdWaitRead");
            _Rdbh* rdbh = this.Rdbh;
            // The empty default is what the caller sees whenever the native call fails.
            readAns = new RdReadAns[0];
            using (marshal_context context = new marshal_context())
            {
                // The request count passed to the native call is readReq.Length, and the answer
                // buffer is allocated with the same length, so on success there is one answer per
                // request.
                _RdReadReq* req = context.ToNativeArray<RdReadReq, _RdReadReq>(readReq, context.MarshalRdReadReq);
                _RdReadAns* ans = context.NewReadAns(readReq.Length);
                if (NativeMethods.RdWaitRead(rdbh, accessNo, groupNo, readReq.Length, req, ans) != 0)
                {
                    return getErrorCode("RdWaitRead");
                }
                readAns = RdbhCommon.ToStructures<RdReadAns>(ans, readReq.Length);
            }
            return 0;
        }

        /// <summary>
        /// グループ指定無し形式での要求の同時発行/結果待ち合わせ関数
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="unitReadReq">読み出し要求情報</param>
        /// <param name="readAns">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitUnitRead(byte accessNo, RdUnitReadReq[] unitReadReq, out RdReadAns[] readAns)
        {
            _Rdbh* rdbh = this.Rdbh;
            readAns = new RdReadAns[0];
            using (marshal_context context = new marshal_context())
            {
                // The unit variant uses its own request layout and marshaller but shares the
                // answer format with the group-based reads.
                _RdUnitReadReq* req = context.ToNativeArray<RdUnitReadReq, _RdUnitReadReq>(unitReadReq, context.MarshalRdUnitReadReq);
                _RdReadAns* ans = context.NewReadAns(unitReadReq.Length);
                if (NativeMethods.RdWaitUnitRead(rdbh, accessNo, unitReadReq.Length, req, ans) != 0)
                {
                    return getErrorCode("RdWaitUnitRead");
                }
                readAns = RdbhCommon.ToStructures<RdReadAns>(ans, unitReadReq.Length);
            }
            return 0;
        }

        /// <summary>
        /// プロセス入出力初期値読み出し
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="recipeNo">レシピNo</param>
        /// <param name="initReadReq">初期値読出情報</param>
        /// <param name="readAns">読出結果</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitInitRead(byte accessNo, short groupNo, short recipeNo, RdInitReadReq[] initReadReq, out RdReadAns[] readAns)
        {
            validateRecipeGroupNo(groupNo, "RdWaitInitRead");
            // Recipe numbers below 1 fail this check with the invalid-recipe-number code, before
            // any native memory is allocated.
            validateRange(recipeNo >= 1, "recipeNo", Resource.ArgumentOutOfRangeException_RDBHRcpNoOutOfRange, RDBHErrorCode.RdbhErrInvalidRcpNo, "RdWaitInitRead");
            _Rdbh* rdbh = this.Rdbh;
            readAns = new RdReadAns[0];
            using (marshal_context context = new marshal_context())
            {
                // The same count drives the request array, the answer buffer and the number of
                // answers converted back.
                _RdInitReadReq* req = context.ToNativeArray<RdInitReadReq, _RdInitReadReq>(initReadReq, context.MarshalRdInitReadReq);
                _RdReadAns* ans = context.NewReadAns(initReadReq.Length);
                if (NativeMethods.RdWaitInitRead(rdbh, accessNo, groupNo, recipeNo, initReadReq.Length, req, ans) != 0)
                {
                    return getErrorCode("RdWaitInitRead");
                }
                readAns = RdbhCommon.ToStructures<RdReadAns>(ans, initReadReq.Length);
            }
            return 0;
        }

        /// <summary>
        /// コントロールレシピへの書込み
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="ndt">要求書込み記録数（常に1を指定）</param>
        /// <param name="wrtReq">書き込み要求情報</param>
        /// <param name="wrtAns">書き込み結果</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitWcfm(byte accessNo, short groupNo, int ndt, RdWriteReq[] wrtReq, out ushort[] wrtAns)
        {
            validateRecipeGroupNo(groupNo, "RdWaitWcfm");
            _Rdbh* rdbh = this.Rdbh;
            wrtAns = new ushort[0];
            using (marshal_context context = new marshal_context())
            {
                _RdWrtReq* req = context.ToNativeArray<RdWriteReq, _RdWrtReq>(wrtReq, context.MarshalRdWriteReq);
                // The answer buffer and the returned array are both sized from ndt rather than
                // from wrtReq.Length. With ndt of 1, as the parameter documentation asks, the
                // result is a one-element array.
                ushort* ans = context.NewArray<ushort>(ndt);
                if (NativeMethods.RdWaitWcfm(rdbh, accessNo, groupNo, ndt, req, ans) != 0)
                {
                    return getErrorCode("RdWaitWcfm");
                }
                // ReadOnlySpan.ToArray copies the native values into a managed array while the
                // using block that owns the buffer is still open.
                wrtAns = new ReadOnlySpan<ushort>(ans, ndt).ToArray();
            }
            return 0;
        }
    }
}
