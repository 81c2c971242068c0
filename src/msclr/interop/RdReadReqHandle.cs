using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper;

namespace msclr.interop
{
    internal class RdReadReqHandle : context_node_base , IDisposable
    {
        #region フィールド, プロパティ
        // フィールド, プロパティ - *
        unsafe private _RdReadReq *toPtr;
        /// <summary>
        /// The context owns any memory created while marshaling this request. It is disposed only
        /// on the disposing path.
        /// </summary>
        private readonly marshal_context context;

        #endregion


        #region 非公開 メソッド
        // 非公開 メソッド - *

        private void disposeAll()
        {
            disposeUnmanaged();
        }

        private unsafe void disposeUnmanaged()
        {
            _RdReadReq* loc1;

            loc1 = this.toPtr;
            if (loc1 != null)
            {
                // 16 is the byte size passed to the native delete for _RdReadReq.
                Module1.delete((void*)loc1, 16);
                this.toPtr = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing == true)
            {
                // The finally block makes sure the context is disposed even if the native delete
                // throws.
                try
                {
                    disposeUnmanaged();
                }
                finally
                {
                    if (context != null)
                    {
                        ((IDisposable)context).Dispose();
                    }
                }
                return;
            }

            disposeUnmanaged();
        }
    #endregion

    
        #region メソッド
        // メソッド - Public

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
