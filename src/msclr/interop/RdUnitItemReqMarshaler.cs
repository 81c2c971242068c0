using System;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using msclr.interop;

namespace msclr.interop
{
    /// <summary>
    /// RdUnitItemReqのマネージクラス
    /// </summary>
    internal class RdUnitItemReqMarshaler : context_node_base, IDisposable
    {
        //curduyの処理で作り出したデータのためポインタの解放方法をWrapper側と合わせる
        private unsafe _RdUnitItemReq* toPtr = null;
        private readonly marshal_context context = new marshal_context();

        private void cleanup()
        {
            cleanup_unmanaged();
        }
        /// <summary>
        /// Resets toPtr after freeing, so repeat calls do nothing.
        /// </summary>
        private unsafe void cleanup_unmanaged()
        {
            if (toPtr != null)
            {
                // Released through Module1.delete with the 16-byte record size, matching how it
                // was allocated.
                Module1.delete(toPtr, 16u);
                toPtr = null;
            }
        }

        /// <summary>
        ///  デストラクタ相当の処理(overrideしてはいけない)
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        virtual protected void Dispose(Boolean disposing)
        {
            if(disposing)
            {
                // デストラクタからの呼び出しのときの処理
                try
                {
                    // The marshal context is disposed in finally, so it is released even if
                    // cleanup throws.
                    cleanup();
                }
                finally
                {
                    ((IDisposable)context).Dispose();
                }
            }
            else
            {
                // ファイナライザ内での呼び出しの時の処理する場合はここに記述。
                // アンマネージリソースを破棄。
                cleanup();
            }
            return;
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~RdUnitItemReqMarshaler()
        {
            // The finalizer path frees only native memory and leaves the managed context alone.
            Dispose(false);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Cleanup already ran, so finalization is skipped.
            GC.SuppressFinalize(this);
            return;
        }
    }
}
