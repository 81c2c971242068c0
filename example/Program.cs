using System;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

// Opens the default project, reads a few items of a batch with RdWaitRead, and prints each value and code.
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

        using (RdbhSyncronization rdbh = new RdbhSyncronization())
        {
            RdReadAns[] readAns;
            ulong result = rdbh.RdWaitRead(0, 1, readReq, out readAns);
            Console.WriteLine("RdWaitRead: 0x{0:X}", result);
            for (int i = 0; i < readAns.Length; i++)
            {
                Console.WriteLine("{0}.{1}[{2}] = {3} (code {4})", readReq[i].CommonName, readReq[i].ItemName, readReq[i].Array1, readAns[i].Rd, readAns[i].Rtncode);
            }
            return result == 0 ? 0 : 1;
        }
    }
}
