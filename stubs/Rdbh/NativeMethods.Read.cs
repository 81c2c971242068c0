// Stand-in (stubs/Rdbh): the native RDBH library's value reads and control-recipe writes, computed from the project data.
using System.Collections.Generic;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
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
                ReadValue(&readAns[i], batch == null ? (ushort)RDBHErrorCode.RdbhErrNotExistBatchID : (ushort)0, batch?.Recipe, batch?.Values, readReq[i].commonName, readReq[i].itemName, readReq[i].array1, readReq[i].array2);
            }
            return Result(0);
        }
    }

    /// <summary> Reads the control-recipe values that each request names by plant and unit (the batch that runs on the unit). </summary>
    public static uint RdWaitUnitRead(_Rdbh* rdbh, byte accessNo, int ndt, _RdUnitReadReq* unitReadReq, _RdReadAns* readAns)
    {
        lock (Sync)
        {
            RdbhSession session = FindSession(rdbh);
            if (session == null)
            {
                return Result((ushort)RDBHErrorCode.RdbhErrReqPara);
            }
            for (int i = 0; i < ndt; i++)
            {
                ReadUnitValue(&readAns[i], session.Project, &unitReadReq[i]);
            }
            return Result(0);
        }
    }

    /// <summary> Reads a master recipe's initial values (not a batch's). </summary>
    public static uint RdWaitInitRead(_Rdbh* rdbh, byte accessNo, short groupNo, short recipeNo, int ndt, _RdInitReadReq* initReadReq, _RdReadAns* readAns)
    {
        lock (Sync)
        {
            RdbhGroup group;
            RdbhRecipe recipe;
            ushort code = FindRecipe(rdbh, groupNo, recipeNo, out group, out recipe);
            if (code != 0)
            {
                return Result(code);
            }
            for (int i = 0; i < ndt; i++)
            {
                ReadValue(&readAns[i], 0, recipe, null, initReadReq[i].commonName, initReadReq[i].itemName, initReadReq[i].array1, initReadReq[i].array2);
            }
            return Result(0);
        }
    }

    /// <summary> Writes each request's value, of the item's type, into its batch's control recipe; wrtAns: each record's code (another type: RdbhErrReqPara). </summary>
    public static uint RdWaitWcfm(_Rdbh* rdbh, byte accessNo, short groupNo, int ndt, _RdWrtReq* wrtReq, ushort* wrtAns)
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
                RdbhBatch batch = group.FindBatch(new string(wrtReq[i].batchID));
                RdbhItem item = null;
                int index = 0;
                wrtAns[i] = batch == null
                    ? (ushort)RDBHErrorCode.RdbhErrNotExistBatchID
                    : FindElement(batch.Recipe, wrtReq[i].commonName, wrtReq[i].itemName, wrtReq[i].array1, wrtReq[i].array2, out item, out index);
                if (wrtAns[i] == 0 && wrtReq[i].type != (byte)item.Type)
                {
                    // 項目の型と異なる型の値は書き込まない
                    wrtAns[i] = (ushort)RDBHErrorCode.RdbhErrReqPara;
                }
                if (wrtAns[i] == 0)
                {
                    batch.Values[item][index].SetValueObject(((FcDbDataValue*)wrtReq[i].data)->GetValueObject((ValueTypeCode)wrtReq[i].type));
                }
            }
            return Result(0);
        }
    }

    /// <summary> Writes one answer of a read by plant and unit: the value in the control recipe of the batch that runs on the unit, or the record's detail code. </summary>
    private static void ReadUnitValue(_RdReadAns* ans, RdbhProject project, _RdUnitReadReq* req)
    {
        RdbhBatch batch;
        ushort code = project.FindUnitBatch(new string(req->plantName), new string(req->unitName), out batch);
        ReadValue(ans, code, batch?.Recipe, batch?.Values, req->commonName, req->itemName, req->array1, req->array2);
    }

    /// <summary>
    /// Writes one answer: the item's value in a control recipe's values (null: the recipe's initial values), or the record's
    /// detail code; code: that of what the request names and is missing (0: none).
    /// </summary>
    private static void ReadValue(_RdReadAns* ans, ushort code, RdbhRecipe recipe, Dictionary<RdbhItem, FcDbDataValue[]> values, char* commonName, char* itemName, short array1, short array2)
    {
        *ans = default(_RdReadAns);
        RdbhItem item = null;
        int index = 0;
        if (code == 0)
        {
            code = FindElement(recipe, commonName, itemName, array1, array2, out item, out index);
        }
        ans->rtncode = code;
        if (code == 0)
        {
            *(FcDbDataValue*)ans->rd = values == null ? item.InitialValues[index] : values[item][index];
            ans->type = (byte)item.Type;
            ans->size = item.Size;
        }
    }

    /// <summary> Finds the element that a request names in a recipe: 0, or the detail code of the missing common block, item or element. </summary>
    private static ushort FindElement(RdbhRecipe recipe, char* commonName, char* itemName, short array1, short array2, out RdbhItem item, out int index)
    {
        index = 0;
        ushort code = recipe.FindItem(new string(commonName), new string(itemName), out item);
        return code != 0 ? code : item.Index(array1, array2, out index);
    }
}
