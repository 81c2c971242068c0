using System;
using msclr.interop;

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
            readAns = new RdReadAns[readReq.Length];
            using (marshal_context context = new marshal_context())
            {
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
        public ulong RdWaitUnitRead(byte accessNo, RdUnitReadReq[] unitReadReq, out RdReadAns[] readAns)
        {
            throw new NotImplementedException("issue #3: Read values by plant and unit, read a recipe's initial values, write control-recipe values");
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
        public ulong RdWaitInitRead(byte accessNo, short groupNo, short recipeNo, RdInitReadReq[] initReadReq, out RdReadAns[] readAns)
        {
            throw new NotImplementedException("issue #3: Read values by plant and unit, read a recipe's initial values, write control-recipe values");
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
        public ulong RdWaitWcfm(byte accessNo, short groupNo, int ndt, RdWriteReq[] wrtReq, out ushort[] wrtAns)
        {
            throw new NotImplementedException("issue #3: Read values by plant and unit, read a recipe's initial values, write control-recipe values");
        }
    }
}
