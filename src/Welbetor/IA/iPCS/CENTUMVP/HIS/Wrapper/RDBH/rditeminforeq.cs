using System.Runtime.InteropServices;
using System;

using msclr.interop;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// <summary lang="en">_RdItemInfReq</summary>
    /// <summary lang="jp">_RdItemInfReq</summary>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RdItemInfoReq
    {
        /// <summary>
        /// <summary lang="en">Batch ID</summary>
        /// <summary lang="jp">バッチID</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 16)]
        byte[] batchID;

        /// <summary>
        /// <summary lang="en">Local node name to which the item belongs</summary>
        /// <summary lang="jp">アイテムが属するローカルノード名</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 8)]
        byte[] commonName;

        /// <summary>
        /// <summary lang="en">Requested item name of acquisition</summary>
        /// <summary lang="jp">取得したいアイテム名</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 8)]
        byte[] itemName;

        /// <summary>
        /// <summary lang="en">Type of response information and specification of element in array the Δ position</summary>
        /// <summary lang="jp">応答情報の種類と配列の要素の位置の指定</summary>
        /// </summary>
        ushort option;

        /// <summary>
        /// <summary lang="en">Padding for 4 byte boundaries</summary>
        /// <summary lang="jp">Padding for 4 byte boundaries</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 2)]
        byte[] dummy;

        /// <summary>
        /// <summary lang="en">Batch ID</summary>
        /// <summary lang="jp">バッチID</summary>
        /// </summary>
        public String BatchID
        {
            // Unset strings read as empty here, matching the item info reply record.
            get 
            {
                byte[] byteArrayValue = this.batchID;
                if (byteArrayValue == null)
                {
                    return string.Empty;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // Must match SizeConst = 16 on batchID. A new array is allocated each time so
                // copies are not affected.
                byte[] byteArrayValue = new byte[16];
                this.batchID = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// <summary lang="en">Local node name to which the item belongs</summary>
        /// <summary lang="jp">アイテムが属するローカルノード名</summary>
        /// </summary>
        public String CommonName
        {
            get 
            {
                byte[] byteArrayValue = this.commonName;
                if (byteArrayValue == null)
                {
                    return string.Empty;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // Must match SizeConst = 8 on commonName.
                byte[] byteArrayValue = new byte[8];
                this.commonName = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// <summary lang="en">Requested item name of acquisition</summary>
        /// <summary lang="jp">取得したいアイテム名</summary>
        /// </summary>
        public String ItemName
        {
            get 
            {
                byte[] byteArrayValue = this.itemName;
                if (byteArrayValue == null)
                {
                    return string.Empty;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // Must match SizeConst = 8 on itemName.
                byte[] byteArrayValue = new byte[8];
                this.itemName = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// <summary lang="en">Type of response information and specification of element in array the Δ position</summary>
        /// <summary lang="jp">応答情報の種類と配列の要素の位置の指定</summary>
        /// </summary>
        public ushort Option
        {
            // The option value is passed through unchanged. Its bit meaning is set by the native
            // side.
            get { return option; }
            set { option = value; }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // Null arrays add 0. A non-null array is hashed through its decoded string.
            int itemNameHash, commonNameHash, batchIDHash;

            if (batchID == null)
            {
                batchIDHash = 0;
            }
            else
            {
                batchIDHash = BatchID.GetHashCode();
            }
            if (commonName == null)
            {
                commonNameHash = 0;
            }
            else
            {
                commonNameHash = CommonName.GetHashCode();
            }
            if (itemName == null)
            {
                itemNameHash = 0;
            }
            else
            {
                itemNameHash = ItemName.GetHashCode();
            }
            // XOR of the option and three string hashes. Two fields that decode to the same text
            // cancel each other.
            return option.GetHashCode() ^ itemNameHash ^ commonNameHash ^ batchIDHash;
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator == (RdItemInfoReq arg1, RdItemInfoReq arg2) 
        {
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator != (RdItemInfoReq arg1, RdItemInfoReq arg2) 
        {
            return !(arg1.Equals(arg2));
        }
    }
}

namespace msclr.interop
{
    /// <summary>
    /// Holds a native _RdItemInfReq copy made during marshalling, together with the marshal_context
    /// that produced it. Both are released together.
    /// </summary>
    internal class NativeItemInfReqHolder : context_node_base, IDisposable
    {
        private unsafe _RdItemInfReq* toPtr;
        private readonly marshal_context context;

        /// <summary>
        /// RdItemInfoReq からネイティブの _RdItemInfReq を作る。
        /// </summary>
        /// <param name="to_object">作った _RdItemInfReq を受け取るポインタ</param>
        /// <param name="from_object">RdItemInfoReq</param>
        public unsafe NativeItemInfReqHolder(_RdItemInfReq** to_object, RdItemInfoReq* from_object)
        {
            this.context = new marshal_context();
            this.toPtr = allocate<_RdItemInfReq>(1);
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->batchID, from_object->BatchID));
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->commonName, from_object->CommonName));
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->itemName, from_object->ItemName));
            this.toPtr->option = from_object->Option;
            *to_object = this.toPtr;
        }

        private unsafe void ReleaseNative()
        {
            // The pointer is cleared after deletion, so a second call finds null and does nothing.
            // This covers a Dispose followed by the finalizer, or repeated Dispose calls.
            if (this.toPtr != null)
            {
                // The size given here is passed to the sized delete and must stay matched to the
                // native allocation.
                Module1.delete(this.toPtr, sizeof(_RdItemInfReq));
                this.toPtr = null;
            }
        }

        ~NativeItemInfReqHolder()
        {
            // The finalizer path releases only the native memory. The managed context may already
            // have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// Internal IDispose implementation
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            // On explicit dispose, the context is disposed even if releasing the native copy
            // throws.
            if (disposing)
            {
                try
                {
                    this.ReleaseNative();
                }
                finally
                {
                    this.context.Dispose();
                }
            }
            else
            {
                // Finalizer path: no other managed objects are touched here.
                this.ReleaseNative();
            }
        }

        /// <summary>
        /// Releases any resources held by this refactored marshal_context instance
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once both resources are released, finalization is no longer needed.
            GC.SuppressFinalize(this);
        }
    }
}
