/*
 * Owns a zero-filled native byte buffer: the constructor allocates it through the base class and
 * hands its address back through the caller's pointer, and disposal frees it through Module1.free.
 * Dispose() frees it, clears the field and suppresses finalization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

    namespace msclr.interop
    {
        internal class NativeByteBuffer : context_node_base , IDisposable
        {
        #region フィールド, プロパティ
        // フィールド, プロパティ - *
        unsafe private SByte* _ptr;
        #endregion


        #region コンストラクタ, デストラクタ
        // コンストラクタ, デストラクタ - Publicなコンストラクタ・デストラクタ

        /// <summary>
        /// size バイトのネイティブ領域を確保し、0 で埋める。
        /// </summary>
        /// <param name="to_object">確保した領域を受け取るポインタ</param>
        /// <param name="size">バイト数</param>
        public unsafe NativeByteBuffer(SByte** to_object, int size)
        {
            // size bytes, zeroed by allocate; the caller holds the same pointer and must stop
            // using it once this object is disposed.
            this._ptr = allocate<SByte>(size);
            *to_object = this._ptr;
        }
        #endregion


        #region 非公開 メソッド
        // 非公開 メソッド - *

        private unsafe void cleanup()
        {
            Module1.free(this._ptr);
        }

        private unsafe void cleanup_unmanaged()
        {
            Module1.free(this._ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing == true)
            {
                Module1.free(this._ptr);
                // Clearing the field records that the buffer has been released.
                this._ptr = null;
                return;
            }

            cleanup_unmanaged();
        }
        #endregion

    
        #region メソッド
        // メソッド - Public

        /// <summary>Destructor und clean up.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
