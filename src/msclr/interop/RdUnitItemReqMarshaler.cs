/*
 * Converts a RdUnitItemReq into a native _RdUnitItemReq holding four unmanaged name strings, and
 * owns that record until disposed. Validation of all four names comes first. One record is then
 * allocated, and each name is attached through an UnmanagedString kept in the marshal_context's
 * clean-up list. The address goes out through to_object, but the memory stays under this object:
 * Dispose frees the record through Module1.delete and then disposes the context, and the finalizer
 * frees only the record.
 */
using System;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;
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

        /// <summary>
        /// RdUnitItemReq からネイティブの _RdUnitItemReq を作る。
        /// </summary>
        /// <param name="to_object">作った _RdUnitItemReq を受け取るポインタ</param>
        /// <param name="from_object">RdUnitItemReq</param>
        public unsafe RdUnitItemReqMarshaler(_RdUnitItemReq** to_object, RdUnitItemReq* from_object)
        {
            // Plant and unit names use the two-argument checkName with no length limit given,
            // while the common block and item names below also pass a field name and a maximum
            // from Constants.
            checkName(from_object->PlantName, Resource.InvalidOperationException_NullPlantName);
            checkName(from_object->UnitName, Resource.InvalidOperationException_NullUnitName);
            checkName(from_object->CommonName, Resource.InvalidOperationException_NullCommonName, "CommonName", Constants.MaxCommonBlockNameLength);
            checkName(from_object->ItemName, Resource.InvalidOperationException_NullItemName, "ItemName", Constants.MaxItemNameLength);

            // Allocation happens only after all four checks, so an exception from any check leaves
            // nothing allocated.
            this.toPtr = allocate<_RdUnitItemReq>(1);
            // The plant, unit, common block and item strings are attached in that order; their
            // entries live in the context, not in this object.
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->plantName, from_object->PlantName));
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->unitName, from_object->UnitName));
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
                // Released through Module1.delete with the record's size, matching how it
                // was allocated.
                Module1.delete(toPtr, sizeof(_RdUnitItemReq));
                // Resetting the pointer means a repeated cleanup does nothing, so the record
                // cannot be freed twice.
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
                    // The finally block disposes the context even if freeing the record fails.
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
            // The finalizer frees only the native record and leaves the managed context untouched.
            Dispose(false);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
            return;
        }
    }
}
