using System;

namespace msclr.interop
{
    internal partial class BfhItemAtrHandle : context_node_base, IDisposable
    {
        // Instance variables
        private unsafe _BfhItemAtr* toPtr = null;

        private void ThisDtor()
        {
            this.MarshalCleanUp();
        }

        unsafe void MarshalCleanUp()
        {
            // Clearing the pointer after delete stops a double free on repeated cleanup.
            if (toPtr != null)
            {
                delete(toPtr, sizeof(_BfhItemAtr));
                toPtr = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Managed and finalizer paths both just release the native buffer.
            this.MarshalCleanUp();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
