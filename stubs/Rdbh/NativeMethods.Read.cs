// Stand-in (stubs/Rdbh): the native RDBH library's value reads, computed from the project data.
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.PDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

internal static unsafe partial class NativeMethods
{
    /// <summary> Reads the control-recipe values that each request names (batch, common block, item, array numbers). </summary>
    public static uint RdWaitRead(_Rdbh* rdbh, byte accessNo, short groupNo, int ndt, _RdReadReq* readReq, _RdReadAns* readAns)
    {
        lock (Sync)
        {
            RdbhGroup group;
            ushort code = FindGroup(rdbh, groupNo, out group);
            if (code != 0)
            {
                return Result(code);
            }
            for (int i = 0; i < ndt; i++)
            {
                RdbhBatch batch = group.FindBatch(new string(readReq[i].batchID));
                ReadValue(&readAns[i], batch, readReq[i].commonName, readReq[i].itemName, readReq[i].array1, readReq[i].array2);
            }
            return Result(0);
        }
    }

    /// <summary> Writes one answer: the batch's value of the item, or the record's detail code. </summary>
    private static void ReadValue(_RdReadAns* ans, RdbhBatch batch, char* commonName, char* itemName, short array1, short array2)
    {
        *ans = default(_RdReadAns);
        if (batch == null)
        {
            ans->rtncode = (ushort)RDBHErrorCode.RdbhErrNotExistBatchID;
            return;
        }
        RdbhItem item;
        int index = 0;
        ushort code = batch.Recipe.FindItem(new string(commonName), new string(itemName), out item);
        if (code == 0)
        {
            code = item.Index(array1, array2, out index);
        }
        ans->rtncode = code;
        if (code == 0)
        {
            *(FcDbDataValue*)ans->rd = batch.Values[item][index];
            ans->type = (byte)item.Type;
            ans->size = item.Size;
        }
    }
}
