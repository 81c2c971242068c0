/*
 * Builds a native _RdFunction from a managed RdFunction and owns it until it is disposed. The
 * constructor allocates one zeroed record, copies the parameter bytes and error codes into it, and
 * writes its address to the caller's pointer. Disposal releases it through Module1.delete and
 * clears the field.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

namespace msclr.interop
{
    internal class RdFunctionHandle : context_node_base , IDisposable
    {
        #region フィールド, プロパティ
        // フィールド, プロパティ - * 
        unsafe private _RdFunction* toPtr;
        
        #endregion


        #region コンストラクタ, デストラクタ
        // コンストラクタ, デストラクタ - Publicなコンストラクタ・デストラクタ

        /// <summary>
        /// RdFunction からネイティブの _RdFunction を作る。
        /// </summary>
        /// <param name="to_object">作った _RdFunction を受け取るポインタ</param>
        /// <param name="from_object">RdFunction</param>
        public unsafe RdFunctionHandle(_RdFunction** to_object, RdFunction* from_object)
        {
            this.toPtr = allocate<_RdFunction>(1);
            byte[] para = from_object->Para;
            // Copies at most RDFuncMaxNum (64) entries; a null Para or a shorter array leaves the
            // remaining native slots at zero from allocate.
            for (int i = 0; para != null && i < para.Length && i < Constants.RDFuncMaxNum; i++)
            {
                this.toPtr->para[i] = para[i];
            }
            // Reads the internal uint array, not the ulong-returning ErrCode property, so the
            // values copy over without conversion.
            uint[] errCode = from_object->errCode;
            for (int i = 0; errCode != null && i < errCode.Length && i < Constants.RDFuncMaxNum; i++)
            {
                this.toPtr->errCode[i] = errCode[i];
            }
            *to_object = this.toPtr;
        }
        #endregion


        #region 非公開 メソッド
        // 非公開 メソッド - *

        private void disposeAll()
        {
            disposeUnmanaged();
        }

        private unsafe void disposeUnmanaged()
        {
            // Because the field is cleared after release, a second dispose finds null and does
            // nothing.
            if (this.toPtr != null)
            {
                Module1.delete(this.toPtr, sizeof(_RdFunction));
                this.toPtr = null;

            }
        }

        /// <summary>
        /// Both branches perform the same release of the native record.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing == true)
            {
                disposeUnmanaged();
                return;
            }

            disposeUnmanaged();
        }
        #endregion

    
        #region メソッド
        // メソッド - Public

        ///<summary>  デストラクタ。 </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
