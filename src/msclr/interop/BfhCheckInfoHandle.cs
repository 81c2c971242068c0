/*
 * Builds and owns one native _BfhCheckInfo filled from a managed CheckInfo. The constructor
 * allocates the block through the base class, copies the scalar fields and the 16-bit words of
 * Data1 and Data2, and hands the pointer back through to_object. The block stays owned by this
 * handle, so the caller's pointer is valid only until Dispose or ThisDtor runs MarshalCleanUp.
 */
using System;
using Welbetor.IA.iPCS.Platform.Infra.Common.Logger;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

namespace msclr.interop
{
    internal partial class BfhCheckInfoHandle : context_node_base, IDisposable
    {
        // Instance variables
        private unsafe _BfhCheckInfo* toPtr = null;

        /// <summary>
        /// CheckInfo からネイティブの _BfhCheckInfo を作る。CheckData の 8 バイトはそのまま写す。
        /// </summary>
        /// <param name="to_object">作った _BfhCheckInfo を受け取るポインタ</param>
        /// <param name="from_object">CheckInfo</param>
        public unsafe BfhCheckInfoHandle(_BfhCheckInfo** to_object, CheckInfo* from_object)
        {
            this.toPtr = allocate<_BfhCheckInfo>(1);
            this.toPtr->chkCode = from_object->ChkCode;
            this.toPtr->bypassCode = from_object->BypassCode;
            this.toPtr->entryAck = from_object->EntryAck;
            this.toPtr->dType1 = from_object->DType1;
            this.toPtr->dType2 = from_object->DType2;
            ushort[] data1 = from_object->Data1.Bits16;
            ushort[] data2 = from_object->Data2.Bits16;
            // The loop count comes from Data1, and the same index writes Data2's words.
            for (int i = 0; i < data1.Length; i++)
            {
                ((ushort*)this.toPtr->data1)[i] = data1[i];
                ((ushort*)this.toPtr->data2)[i] = data2[i];
            }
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
                delete(toPtr, sizeof(_BfhCheckInfo));
                // Clearing the pointer makes a second cleanup, from Dispose and then ThisDtor,
                // free nothing.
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
