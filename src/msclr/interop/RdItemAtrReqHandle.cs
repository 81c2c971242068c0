using System;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.Platform.Infra.Common.Logger;

namespace msclr.interop
{
    internal partial class RdItemAtrReqHandle : context_node_base, IDisposable
    {
        /// <summary>
        /// Native buffer owned by this handle; it is released in MarshalCleanUp and the pointer is
        /// then set to null.
        /// </summary>
        private unsafe _RdItemAtrReq* toPtr = null;
        private IntPtr commonNamePtr;
        private IntPtr itemNamePtr;

        private void ThisDtor()
        {
            this.MarshalCleanUp();
        }

        unsafe void MarshalCleanUp()
        {
            // Each pointer is reset after release, so repeated cleanup calls are harmless and free
            // nothing twice.
            if (toPtr != null)
            {
                delete(toPtr, sizeof(_RdItemAtrReq));
                toPtr = null;
            }
            // Name buffers come from the global heap and must be released with FreeHGlobal, not
            // delete.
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

        /// <summary>
        /// The flag is ignored; cleanup runs the same way on every path.
        /// </summary>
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
