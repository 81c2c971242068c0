using System.Runtime.InteropServices;
using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// <summary lang="en">_RdRcpKind</summary>
    /// <summary lang="jp">_RdRcpKind</summary>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RdRcpKind
    {
        /// <summary lang="en">Union Constructions</summary>
        /// <summary lang="jp">共用构造</summary>
        RdRcpData rcpData;

        /// <summary>
        /// <summary lang="en">Input item type</summary>
        /// <summary lang="jp">入力項目の種類</summary>
        /// </summary>
        short rcpKind;

        /// <summary>
        /// <summary lang="en">not use</summary>
        /// <summary lang="jp">not use</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1,SizeConst = 2 )]
        byte[] dummy;
        
        /// <summary>Constructors of the structure</summary>
        public RdRcpKind(short data, short type) : this()
        {
            // The this() call zeroes every field first, so the unused parts of the union and the
            // padding start as zeros.
            this.rcpKind = type;
            // Only the number view of the union is written. Which view is valid depends on the
            // kind passed in.
            this.rcpData.RcpNo = data;
        }

        /// <summary>Constructors of the structure</summary>
        public RdRcpKind(string data, short type) : this()
        {
            this.rcpKind = type;
            // Only the batch ID view of the union is written here.
            this.rcpData.BatchID = data;
        }

        internal RdRcpData RcpData
        {
            get { return rcpData; }
            set { rcpData = value; }
        }

        /// <summary>
        /// <summary lang="en">Input item type</summary>
        /// <summary lang="jp">入力項目の種類</summary>
        /// </summary>
        public short RcpKind
        {
            get { return rcpKind; }
            set { rcpKind = value; }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // Only the kind is hashed, because the union payload has no single view to hash.
            // Records that differ only in payload therefore share a hash.
            return rcpKind.GetHashCode();
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator == (RdRcpKind arg1, RdRcpKind arg2) 
        {
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator != (RdRcpKind arg1, RdRcpKind arg2) 
        {
            return !(arg1.Equals(arg2));
        }
    };
}

namespace msclr.interop
{
    using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

    /// <summary>
    /// Holds a native _RdRcpKind copy and its marshal_context, released the same way as the item
    /// request holder.
    /// </summary>
    internal class NativeRcpKindHolder : context_node_base, IDisposable
    {
        private unsafe _RdRcpKind* toPtr;
        private readonly marshal_context context;

        /// <summary>
        /// RdRcpKind からネイティブの _RdRcpKind を作る。
        /// </summary>
        /// <param name="to_object">作った _RdRcpKind を受け取るポインタ</param>
        /// <param name="from_object">RdRcpKind</param>
        public unsafe NativeRcpKindHolder(_RdRcpKind** to_object, RdRcpKind* from_object)
        {
            this.context = new marshal_context();
            this.toPtr = allocate<_RdRcpKind>(1);
            this.context._clean_up_list.AddLast(new UnmanagedString(&this.toPtr->batchID, from_object->RcpData.BatchID));
            this.toPtr->rcpNo = from_object->RcpData.RcpNo;
            this.toPtr->rcpKind = from_object->RcpKind;
            *to_object = this.toPtr;
        }

        private unsafe void ReleaseNative()
        {
            // The pointer is cleared after deletion, so repeated calls do nothing.
            if (this.toPtr != null)
            {
                // This size must stay matched to the native allocation of _RdRcpKind.
                Module1.delete(this.toPtr, sizeof(_RdRcpKind));
                this.toPtr = null;
            }
        }

        ~NativeRcpKindHolder()
        {
            // Frees only the native memory. The managed context is not touched during
            // finalization.
            Dispose(false);
        }

        /// <summary>
        /// Internal IDispose implementation
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            // The context is disposed in the finally block, so it is released even when freeing
            // the native copy throws.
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
                this.ReleaseNative();
            }
        }

        /// <summary>
        /// Releases any resources held by this refactored marshal_context instance
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed once both resources are released.
            GC.SuppressFinalize(this);
        }
    }
}
