/*
 * Turns a managed RdBlockItem into a native _RdBlockItem and owns that native record until
 * disposed. The constructor checks both names, allocates one record and attaches unmanaged copies
 * of the names through UnmanagedString entries kept in a marshal_context. It then hands the
 * record's address out through to_object. Dispose frees the record with Module1.delete and then
 * disposes the context, while the finalizer frees only the record.
 */
using System;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;

namespace msclr.interop
{
    /// <summary>
    /// RdBlockItemのマネージドクラス
    /// </summary>
    internal class RdBlockItemMarshaler : context_node_base, IDisposable
    {
        //curduyの処理で作り出したデータのためポインタの解放方法をWrapper側と合わせる
        private unsafe _RdBlockItem* toPtr = null;
        /// <summary>
        /// Holds the UnmanagedString entries for the record's two name fields. It is disposed only
        /// on the explicit Dispose path.
        /// </summary>
        private readonly marshal_context context = new marshal_context();

        /// <summary>
        /// RdBlockItem からネイティブの _RdBlockItem を作る。
        /// </summary>
        /// <param name="to_object">作った _RdBlockItem を受け取るポインタ</param>
        /// <param name="from_object">RdBlockItem</param>
        public unsafe RdBlockItemMarshaler(_RdBlockItem** to_object, RdBlockItem* from_object)
        {
            // Both names are checked before allocate runs, so if a check throws, toPtr is still
            // null and nothing needs freeing.
            checkName(from_object->CommonName, Resource.InvalidOperationException_NullCommonName, "CommonName", Constants.MaxCommonBlockNameLength);
            checkName(from_object->ItemName, Resource.InvalidOperationException_NullItemName, "ItemName", Constants.MaxItemNameLength);

            // The caller receives this record's address, but this object still owns the memory, so
            // the record must not be used after Dispose.
            this.toPtr = allocate<_RdBlockItem>(1);
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->commonName, from_object->CommonName));
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->itemName, from_object->ItemName));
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
                // Released with the record's size through the same delete used by the native
                // side.
                Module1.delete(toPtr, sizeof(_RdBlockItem));
                // Clearing the pointer turns a second cleanup into a no-op, so a repeated Dispose
                // cannot free the record twice.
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
                    // The finally block disposes the context even if freeing the record throws.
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
        ~RdBlockItemMarshaler()
        {
            // The finalizer path frees only the native record and leaves the managed context
            // alone.
            Dispose(false);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once everything has been released, this keeps the finalizer from running cleanup
            // again.
            GC.SuppressFinalize(this);
            return;
        }
    }
}
