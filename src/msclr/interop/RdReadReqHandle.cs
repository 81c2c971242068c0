/*
 * Converts a managed RdReadReq into a native _RdReadReq and owns the native memory. The
 * constructor validates the three names, allocates a zeroed record, copies each name into native
 * UTF-16 through an UnmanagedString whose address is stored in the record's field, then copies the
 * two array numbers. The strings are registered in a marshal_context, so disposing the handle
 * frees the record and then the context, which disposes each string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;

namespace msclr.interop
{
    internal class RdReadReqHandle : context_node_base , IDisposable
    {
        #region フィールド, プロパティ
        // フィールド, プロパティ - *
        unsafe private _RdReadReq *toPtr;
        private readonly marshal_context context;

        #endregion

        #region コンストラクタ, デストラクタ
        // コンストラクタ, デストラクタ - Publicなコンストラクタ・デストラクタ

        /// <summary>
        /// RdReadReq からネイティブの _RdReadReq を作る。
        /// </summary>
        /// <param name="to_object">作った _RdReadReq を受け取るポインタ</param>
        /// <param name="from_object">RdReadReq</param>
        public unsafe RdReadReqHandle(_RdReadReq** to_object, RdReadReq* from_object)
        {
            // BatchID is only checked for null: no maximum length is passed, so checkName skips
            // the length test.
            checkName(from_object->BatchID, Resource.InvalidOperationException_NullBatchID);
            // Common and item names are limited to 8 characters; a 9-character name throws
            // ArgumentException.
            checkName(from_object->CommonName, Resource.InvalidOperationException_NullCommonName, "CommonName", Constants.MaxCommonBlockNameLength);
            checkName(from_object->ItemName, Resource.InvalidOperationException_NullItemName, "ItemName", Constants.MaxItemNameLength);

            // All validation runs before any allocation, so a rejected request leaves nothing to
            // free.
            this.context = new marshal_context();
            this.toPtr = allocate<_RdReadReq>(1);
            // Each UnmanagedString writes its buffer address into the record's field and stays in
            // the context list until the context is disposed.
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->batchID, from_object->BatchID));
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->commonName, from_object->CommonName));
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->itemName, from_object->ItemName));
            this.toPtr->array1 = from_object->Array1;
            this.toPtr->array2 = from_object->Array2;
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
            if (this.toPtr != null)
            {
                // The record's size is passed to the native delete for _RdReadReq.
                Module1.delete(this.toPtr, sizeof(_RdReadReq));
                this.toPtr = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing == true)
            {
                // The finally block releases the strings even if releasing the record throws.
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

            // On this path only the record is released and the context is left alone.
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
