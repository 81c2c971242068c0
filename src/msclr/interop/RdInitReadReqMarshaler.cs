/*
 * Builds a native _RdInitReadReq from a managed RdInitReadReq and keeps ownership of it until
 * disposed. After the common block and item names are checked against their maximum lengths, it
 * allocates one record. It links unmanaged copies of both names to the record through the
 * marshal_context's clean-up list, copies the two Int16 array indexes and publishes the record
 * through to_object. Explicit disposal frees the record first and the context second.
 */
using System;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;

using msclr.interop;

namespace msclr.interop
{
    /// <summary>
    /// RdInitReadReqのマネージドクラス
    /// </summary>
    internal class RdInitReadReqMarshaler : context_node_base, IDisposable
    {
        //curduyの処理で作り出したデータのためポインタの解放方法をWrapper側と合わせる
        private unsafe _RdInitReadReq* toPtr = null;
        private readonly marshal_context context = new marshal_context();

        /// <summary>
        /// RdInitReadReq からネイティブの _RdInitReadReq を作る。
        /// </summary>
        /// <param name="to_object">作った _RdInitReadReq を受け取るポインタ</param>
        /// <param name="from_object">RdInitReadReq</param>
        public unsafe RdInitReadReqMarshaler(_RdInitReadReq** to_object, RdInitReadReq* from_object)
        {
            // The checks run before any allocation, so a failing check leaves toPtr null and gives
            // cleanup nothing to free.
            checkName(from_object->CommonName, Resource.InvalidOperationException_NullCommonName, "CommonName", Constants.MaxCommonBlockNameLength);
            checkName(from_object->ItemName, Resource.InvalidOperationException_NullItemName, "ItemName", Constants.MaxItemNameLength);

            // The record belongs to this object even after its address is handed out, and it is
            // freed in cleanup_unmanaged.
            this.toPtr = allocate<_RdInitReadReq>(1);
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->commonName, from_object->CommonName));
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->itemName, from_object->ItemName));
            // The array indexes are copied as plain values, with no range check made here.
            this.toPtr->array1 = from_object->Array1;
            this.toPtr->array2 = from_object->Array2;
            *to_object = this.toPtr;
        }

        private void cleanup()
        {
            cleanup_unmanaged();
        }
        private unsafe void cleanup_unmanaged()
        {
            if (toPtr != null)
            {
                // Released with the record's size through Module1.delete.
                Module1.delete(toPtr, sizeof(_RdInitReadReq));
                // The null reset makes cleanup idempotent across Dispose and the finalizer.
                toPtr = null;
            }
        }

        /// <summary>
        ///  デストラクタ相当の処理(overrideしてはいけない)
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        virtual protected void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // デストラクタからの呼び出しのときの処理
                try
                {
                    // If freeing the record throws, the finally block still disposes the context
                    // and its name entries.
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
        ~RdInitReadReqMarshaler()
        {
            // The finalizer does not touch the context and releases only the unmanaged record.
            Dispose(false);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Prevents a later finalizer run once explicit disposal has finished.
            GC.SuppressFinalize(this);
            return;
        }
    }
}
