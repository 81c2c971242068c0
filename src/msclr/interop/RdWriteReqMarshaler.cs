using System;
using System.Runtime.InteropServices;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using msclr.interop;

namespace msclr.interop
{
    /// <summary>
    /// RDWriteReqのマネージドクラス
    /// </summary>
    internal class RdWriteReqMarshaler : context_node_base, IDisposable
    {
        //curduyの処理で作り出したデータのためポインタの解放方法をWrapper側と合わせる。
        private unsafe _RdWrtReq* toPtr = null;
        //プロパティで取得したき時の文字列の開放先クラスを保持
        IntPtr batchIDPtr;
        /// <summary>
        /// Holds the native string buffers handed out by property reads. Each one is freed with
        /// FreeHGlobal in cleanup_unmanaged.
        /// </summary>
        IntPtr commonNamePtr;
        IntPtr itemNamePtr;

        private void cleanup()
        {
            cleanup_unmanaged();
        }
        /// <summary>
        /// Safe to call more than once: each pointer is reset after freeing, so a second pass frees
        /// nothing.
        /// </summary>
        private unsafe void cleanup_unmanaged()
        {
            if (toPtr != null)
            {
                // Freed through Module1.delete with the 40-byte record size, the same release path
                // the native side uses.
                Module1.delete(toPtr, 40u);
                toPtr = null;
            }
            //プロパティでの取得で使ったデータの解放 ここから
            if (batchIDPtr != IntPtr.Zero)
            {
                // Each string pointer is freed only when it is set, and is zeroed right after so
                // it is never freed twice.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(batchIDPtr);
                batchIDPtr = IntPtr.Zero;
            }
            if (commonNamePtr != IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(commonNamePtr);
                commonNamePtr = IntPtr.Zero;
            }
            if (itemNamePtr != IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(itemNamePtr);
                itemNamePtr = IntPtr.Zero;
            }
            //プロパティでの取得で使ったデータの解放 ここまで
        }

        /// <summary>
        /// デストラクタ相当の関数(子でoverrideしてはいけない)
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        virtual protected void Dispose(Boolean disposing)
        {
            // Both paths run the same cleanup, because this class owns only native memory.
            if(disposing)
            {
                // デストラクタからの呼び出しのときの処理
                cleanup();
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
        ~RdWriteReqMarshaler()
        {
            // Runs only when Dispose was not called, since Dispose suppresses finalization.
            Dispose(false);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // cleanup has already run, so the finalizer is suppressed to avoid a second pass.
            GC.SuppressFinalize(this);
            return;
        }
    }
}
