/*
 * Wraps the asynchronous RDBH calls. A send method marshals the requests and gives the native side
 * an answer buffer that outlives the call. It returns a managed array that keeps default values
 * until RdRcvAll reports the read as done and copies the answers in. The buffer and that array
 * live in fields shared by send and receive. Every method goes through the Rdbh property, which
 * throws after disposal, and turns a non-zero native result into an error code via BkCommon.
 */
using System;
using System.Runtime.InteropServices;
using msclr.interop;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhAsynchronous
    {
        /// <summary>
        /// セッション (初めて使うときに開く)。破棄後は ObjectDisposedException。
        /// </summary>
        private unsafe _Rdbh* Rdbh
        {
            get
            {
                if (this.disposed)
                {
                    throw new ObjectDisposedException(this.GetType().Name);
                }
                return (_Rdbh*)this.Common.RdbhPointer.ToPointer();
            }
        }

        /// <summary>
        /// 次の RdRcvAll が埋める読み出し結果を用意する: 前の領域を解放し、count 件分のネイティブ領域 (0 で初期化) と
        /// 呼び出し元に渡す配列を作る。
        /// </summary>
        /// <param name="count">件数</param>
        /// <returns>呼び出し元に渡す配列 (userReadAns)</returns>
        private unsafe RdReadAns[] NewReadParame(int count)
        {
            // A new send frees the previous answer buffer and drops the old array, so answers
            // pending for an earlier send never reach that caller's array.
            this.FreeReadParame();
            // The buffer comes from AllocHGlobal rather than the marshal context, because the
            // context is disposed when the send returns and RdRcvAll reads the buffer later.
            this.unmanageAnsImage = (_RdReadAns*)Marshal.AllocHGlobal(sizeof(_RdReadAns) * count);
            NativeMemory.Clear(this.unmanageAnsImage, (nuint)(sizeof(_RdReadAns) * count));
            this.userReadAns = new RdReadAns[count];
            return this.userReadAns;
        }

        /// <summary>
        /// 要求の同時発行関数
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="readReq">読み出し要求情報</param>
        /// <param name="readAns">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdSndRead(byte accessNo, short groupNo, RdReadReq[] readReq, out RdReadAns[] readAns)
        {
            _Rdbh* rdbh = this.Rdbh;
            using (marshal_context context = new marshal_context())
            {
                // The request array lives in the context and is released at the end of the using
                // block.
                _RdReadReq* req = context.ToNativeArray<RdReadReq, _RdReadReq>(readReq, context.MarshalRdReadReq);
                readAns = this.NewReadParame(readReq.Length);
                // readAns is already set when this fails, so the caller gets default-filled
                // answers along with the error code.
                if (NativeMethods.RdSndRead(rdbh, accessNo, groupNo, readReq.Length, req, this.unmanageAnsImage) != 0)
                {
                    return BkCommon.ToErrorCode("RdSndRead", GetType().Name, Constants.PackageNumber, true);
                }
            }
            return 0;
        }

        /// <summary>
        /// グループ指定無し形式での要求の同時発行関数
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="unitReadReq">読み出し要求情報</param>
        /// <param name="readAns">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdSndUnitRead(byte accessNo, RdUnitReadReq[] unitReadReq, out RdReadAns[] readAns)
        {
            _Rdbh* rdbh = this.Rdbh;
            using (marshal_context context = new marshal_context())
            {
                _RdUnitReadReq* req = context.ToNativeArray<RdUnitReadReq, _RdUnitReadReq>(unitReadReq, context.MarshalRdUnitReadReq);
                readAns = this.NewReadParame(unitReadReq.Length);
                if (NativeMethods.RdSndUnitRead(rdbh, accessNo, unitReadReq.Length, req, this.unmanageAnsImage) != 0)
                {
                    return BkCommon.ToErrorCode("RdSndUnitRead", GetType().Name, Constants.PackageNumber, true);
                }
            }
            return 0;
        }

        /// <summary>
        /// 結果受信関数
        /// </summary>
        /// <param name="function">処理種別及び結果受信バッファ情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdRcvAll(ref RdFunction function)
        {
            _Rdbh* rdbh = this.Rdbh;
            using (marshal_context context = new marshal_context())
            {
                // The ref argument is copied to a local so its address can be handed to the
                // marshaller. The caller's struct is updated only on success.
                RdFunction f = function;
                _RdFunction* func = context.MarshalRdFunction(&f);
                if (NativeMethods.RdRcvAll(rdbh, func) != 0)
                {
                    return BkCommon.ToErrorCode("RdRcvAll", GetType().Name, Constants.PackageNumber, true);
                }
                // 読み出しが終わっていれば、送信時に渡した配列をその結果で埋める
                if (func->para[(int)RdFunctionType.RdSendRead] != 0 || func->para[(int)RdFunctionType.RdSendUnitRead] != 0)
                {
                    // The converted entries are copied into the same array object the send
                    // returned, so the caller sees them through the reference it already holds.
                    RdbhCommon.ToStructures<RdReadAns>(this.unmanageAnsImage, this.userReadAns.Length).CopyTo(this.userReadAns, 0);
                }
                // Both arrays are rebuilt with Constants.RDFuncMaxNum entries from the native
                // struct after the call.
                function.Para = new ReadOnlySpan<byte>(func->para, Constants.RDFuncMaxNum).ToArray();
                function.errCode = new ReadOnlySpan<uint>(func->errCode, Constants.RDFuncMaxNum).ToArray();
            }
            return 0;
        }

        /// <summary>
        /// 非同期I/Oクリア関数
        /// </summary>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdClear()
        {
            // Clearing leaves the answer buffer and array in place; the next send frees and
            // replaces them.
            if (NativeMethods.RdClear(this.Rdbh) != 0)
            {
                return BkCommon.ToErrorCode("RdClear", GetType().Name, Constants.PackageNumber, true);
            }
            return 0;
        }
    }
}
