/*
 * Owns one native _BfhItemAtr block, allocated in the constructor and returned through to_object.
 * MarshalCleanUp releases it once and clears the pointer, so Dispose and ThisDtor can both run
 * without freeing twice.
 */
using System;

namespace msclr.interop
{
    internal partial class BfhItemAtrHandle : context_node_base, IDisposable
    {
        // Instance variables
        private unsafe _BfhItemAtr* toPtr = null;

        /// <summary>
        /// 項目属性 1 件の応答領域を確保する。
        /// </summary>
        /// <param name="to_object">確保した領域を受け取るポインタ</param>
        public unsafe BfhItemAtrHandle(_BfhItemAtr** to_object)
        {
            this.toPtr = allocate<_BfhItemAtr>(1);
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
                delete(toPtr, sizeof(_BfhItemAtr));
                toPtr = null;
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
