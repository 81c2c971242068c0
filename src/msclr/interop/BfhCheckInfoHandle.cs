using System;
using Welbetor.IA.iPCS.Platform.Infra.Common.Logger;

namespace msclr.interop
{
    internal partial class BfhCheckInfoHandle : context_node_base, IDisposable
    {
        // Instance variables
        private unsafe _BfhCheckInfo* toPtr = null;

        private void ThisDtor()
        {
            this.MarshalCleanUp();
        }

        unsafe void MarshalCleanUp()
        {
            // The null check and reset make a second Dispose do nothing.
            if (toPtr != null)
            {
                // The size passed here must match the type the buffer was allocated as.
                delete(toPtr, sizeof(_BfhCheckInfo));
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
