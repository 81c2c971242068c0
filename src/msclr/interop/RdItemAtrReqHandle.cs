/*
 * Builds a native _RdItemAtrReq from a managed RdItemAtrReq and owns the three unmanaged blocks
 * this needs: the struct itself and UTF-16 copies of the common and item names, each ending in a
 * null char. The native struct only points into those copies, so they must outlive any use of it.
 * MarshalCleanUp frees all three and zeroes each pointer, which makes repeated cleanup a no-op.
 */
using System;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.Platform.Infra.Common.Logger;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

namespace msclr.interop
{
    internal partial class RdItemAtrReqHandle : context_node_base, IDisposable
    {
        private unsafe _RdItemAtrReq* toPtr = null;
        private IntPtr commonNamePtr;
        private IntPtr itemNamePtr;

        /// <summary>
        /// RdItemAtrReq からネイティブの _RdItemAtrReq を作る。
        /// </summary>
        /// <param name="to_object">作った _RdItemAtrReq を受け取るポインタ</param>
        /// <param name="from_object">RdItemAtrReq</param>
        public unsafe RdItemAtrReqHandle(_RdItemAtrReq** to_object, RdItemAtrReq* from_object)
        {
            this.toPtr = allocate<_RdItemAtrReq>(1);
            // The getters return the empty string rather than null, so each copy is at least a
            // lone terminating null char.
            this.commonNamePtr = Marshal.StringToHGlobalUni(from_object->CommonName);
            this.itemNamePtr = Marshal.StringToHGlobalUni(from_object->ItemName);
            this.toPtr->commonName = (char*)this.commonNamePtr;
            this.toPtr->itemName = (char*)this.itemNamePtr;
            *to_object = this.toPtr;
        }

        private void ThisDtor()
        {
            this.MarshalCleanUp();
        }

        unsafe void MarshalCleanUp()
        {
            if (toPtr != null)
            {
                delete(toPtr, sizeof(_RdItemAtrReq));
                toPtr = null;
            }
            // The string copies are freed separately from the struct, which held only pointers to
            // them.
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
        }

        protected virtual void Dispose(bool disposing)
        {
            this.MarshalCleanUp();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
