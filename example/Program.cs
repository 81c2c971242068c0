/*
 * Reads four items of one batch and common block in one synchronous call, prints each answer
 * beside its request, then writes a Float64 item, reads it back, and turns two of the result codes
 * into the exit code.
 */
using System;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

// Opens the default project, reads a few items of a batch with RdWaitRead, and prints each value and code;
// then writes one value into the batch's control recipe with RdWaitWcfm and reads it back.
internal static class Program
{
    private static int Main()
    {
        RdReadReq[] readReq =
        {
            new RdReadReq { BatchID = "BATCH-001", CommonName = "FORMULA", ItemName = "TEMP" },
            new RdReadReq { BatchID = "BATCH-001", CommonName = "FORMULA", ItemName = "RATIO", Array1 = 2 },
            new RdReadReq { BatchID = "BATCH-001", CommonName = "FORMULA", ItemName = "MATNAME" },
            new RdReadReq { BatchID = "BATCH-001", CommonName = "FORMULA", ItemName = "NOITEM" },
        };

        // The using block disposes the session on every exit path, including the return inside it.
        using (RdbhSyncronization rdbh = new RdbhSyncronization())
        {
            RdReadAns[] readAns;
            // Access number 0 and group 1 are passed as they stand. The print loop pairs answer i
            // with request i.
            ulong result = rdbh.RdWaitRead(0, 1, readReq, out readAns);
            Console.WriteLine("RdWaitRead: 0x{0:X}", result);
            for (int i = 0; i < readAns.Length; i++)
            {
                Console.WriteLine("{0}.{1}[{2}] = {3} (code {4})", readReq[i].CommonName, readReq[i].ItemName, readReq[i].Array1, readAns[i].Rd, readAns[i].Rtncode);
            }

            ushort[] wrtAns;
            RdWriteReq wrtReq = new RdWriteReq { BatchID = "BATCH-001", CommonBlockName = "FORMULA", ItemName = "WRTEST", Data = new RdData { Float64 = 12.5 }, Type = ValueTypeCode.Float64 };
            ulong written = rdbh.RdWaitWcfm(0, 1, 1, new[] { wrtReq }, out wrtAns);
            // wrtAns[0] is read only when the call returned 0; on failure 0 is printed in its
            // place.
            Console.WriteLine("RdWaitWcfm: 0x{0:X} (code {1})", written, written == 0 ? wrtAns[0] : 0);
            rdbh.RdWaitRead(0, 1, new[] { new RdReadReq { BatchID = "BATCH-001", CommonName = "FORMULA", ItemName = "WRTEST" } }, out readAns);
            Console.WriteLine("FORMULA.WRTEST = {0} (code {1})", readAns[0].Rd, readAns[0].Rtncode);
            // Exit code 0 needs both the first read and the write to return 0; the read-back
            // result is ignored.
            return result == 0 && written == 0 ? 0 : 1;
        }
    }
}
