/*
 * Copies a managed string into native memory and exposes it through a char pointer, freeing it on
 * disposal. The constructor uses Marshal.StringToHGlobalUni, which allocates a null-terminated
 * UTF-16 copy, and stores that address in the caller's pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using std;

namespace msclr.interop
{
    internal class UnmanagedString : context_node_base , IDisposable
    {
        #region フィールド, プロパティ
        // フィールド, プロパティ - *
        IntPtr _ip;

        #endregion

        #region コンストラクタ, デストラクタ
        // コンストラクタ, デストラクタ - Publicなコンストラクタ・デストラクタ

        unsafe public UnmanagedString(char** to_object, String from_object)
        {
            // A null string yields IntPtr.Zero, so the target field receives a null pointer and
            // cleanup skips the free.
            this._ip = Marshal.StringToHGlobalUni(from_object);
            *to_object = (char*)this._ip.ToPointer();
        }
        #endregion
        
        #region 非公開 メソッド
        // 非公開 メソッド - *
        private void cleanup()
        {
            this.cleanup_unmanaged();
        }

        private void cleanup_unmanaged()
        {
            // Guards against the zero handle from a null source string.
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this._ip);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing == true)
            {
                this.cleanup_unmanaged();
                return;
            }

            this.cleanup_unmanaged();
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
