/*
 * Builds a native _RdWrtReq from a RdWriteReq. The three names are copied into HGlobal blocks of
 * UTF-16 text whose addresses go into the record's char pointers, and the indexes, value and type
 * code are copied across. Unlike the other marshalers it keeps no marshal_context: it owns the
 * record and the three string blocks itself and releases them all in cleanup_unmanaged, which both
 * Dispose paths call.
 */
using System;
using System.Runtime.InteropServices;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;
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
        /// Each pointer is IntPtr.Zero until the constructor sets it and again after it is freed;
        /// cleanup tests for that value.
        /// </summary>
        IntPtr commonNamePtr;
        IntPtr itemNamePtr;

        /// <summary>
        /// RdWriteReq からネイティブの _RdWrtReq を作る。
        /// </summary>
        /// <param name="to_object">作った _RdWrtReq を受け取るポインタ</param>
        /// <param name="from_object">RdWriteReq</param>
        public unsafe RdWriteReqMarshaler(_RdWrtReq** to_object, RdWriteReq* from_object)
        {
            // All three names are checked before anything is allocated, so a failing check leaves
            // every pointer empty.
            checkName(from_object->BatchID, Resource.InvalidOperationException_NullBatchID);
            checkName(from_object->CommonBlockName, Resource.InvalidOperationException_NullCommonName, "CommonName", Constants.MaxCommonBlockNameLength);
            checkName(from_object->ItemName, Resource.InvalidOperationException_NullItemName, "ItemName", Constants.MaxItemNameLength);

            this.toPtr = allocate<_RdWrtReq>(1);
            // StringToHGlobalUni copies the string, with a terminating null character, into
            // unmanaged memory. The record only points at these blocks, so they must stay alive as
            // long as native code uses the record.
            this.batchIDPtr = Marshal.StringToHGlobalUni(from_object->BatchID);
            this.commonNamePtr = Marshal.StringToHGlobalUni(from_object->CommonBlockName);
            this.itemNamePtr = Marshal.StringToHGlobalUni(from_object->ItemName);
            // The cast to char* matches because the blocks hold UTF-16 text and a C# char is two
            // bytes.
            this.toPtr->batchID = (char*)this.batchIDPtr;
            this.toPtr->commonName = (char*)this.commonNamePtr;
            this.toPtr->itemName = (char*)this.itemNamePtr;
            this.toPtr->array1 = from_object->Array1;
            this.toPtr->array2 = from_object->Array2;
            *(RdData*)this.toPtr->data = from_object->Data;
            // ValueTypeCode is narrowed to a single byte, which keeps only the low 8 bits of the
            // enum value.
            this.toPtr->type = (byte)from_object->Type;
            *to_object = this.toPtr;
        }

        private void cleanup()
        {
            cleanup_unmanaged();
        }
        private unsafe void cleanup_unmanaged()
        {
            // The record is freed first, then each string block; every pointer is zeroed once
            // freed so a repeated cleanup does nothing.
            if (toPtr != null)
            {
                // Freed through Module1.delete with the record's size, the same release path
                // the native side uses.
                Module1.delete(toPtr, sizeof(_RdWrtReq));
                toPtr = null;
            }
            //プロパティでの取得で使ったデータの解放 ここから
            if (batchIDPtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(batchIDPtr);
                batchIDPtr = IntPtr.Zero;
            }
            if (commonNamePtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(commonNamePtr);
                commonNamePtr = IntPtr.Zero;
            }
            if (itemNamePtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(itemNamePtr);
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
            // Both branches do the same work because everything held here is unmanaged memory,
            // which the finalizer may also release.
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
            // On the finalizer path it is still cleanup that frees the record and all three string
            // blocks.
            Dispose(false);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is suppressed, since nothing is left to
            // free.
            GC.SuppressFinalize(this);
            return;
        }
    }
}
