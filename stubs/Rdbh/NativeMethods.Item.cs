// Stand-in (stubs/Rdbh): the native RDBH library's item attribute reads (item info, item attributes with check info,
// the recipe's item display list, item menus), computed from the recipe items of the project data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.PDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

/// <summary> An item's attributes: engineering unit, comment, display settings, check info and menus. </summary>
internal sealed partial class RdbhItem
{
    public string EngUnit { get; set; }
    public string Comment { get; set; }
    public byte Figure { get; set; }
    public byte Format { get; set; }
    public byte DispForm { get; set; }
    public byte DpType { get; set; }
    public byte DecimalPoint { get; set; }
    public byte XPosition { get; set; }
    public byte YPosition { get; set; }
    public byte IncDecMethod { get; set; }
    public byte AccessLevel { get; set; }
    public byte TrendGather { get; set; }
    public byte TrendType { get; set; }
    public byte DataConv { get; set; }
    public byte TableNo { get; set; }
    public byte DblAuthentication { get; set; }
    public ushort DataControl { get; set; }
    public byte CDataType { get; set; }
    public byte FcsdType { get; set; }
    public byte FcsdSize { get; set; }
    public ushort MenuTopNumber { get; set; }
    /// <summary> The item's place in the recipe's display list (0: not displayed). </summary>
    public short DspOrder { get; set; }
    /// <summary> The unit recipe and operation step under which the item is displayed. </summary>
    public byte UnitRcpNo { get; set; }
    public byte OpeStepNo { get; set; }
    /// <summary> At most _BfhItemAtr.CheckInfNum records. </summary>
    public List<RdbhCheckInfo> CheckInfo { get; set; } = new List<RdbhCheckInfo>();
    public List<RdbhMenu> Menus { get; set; } = new List<RdbhMenu>();
}

/// <summary> A check of an item: its two data values are of the types DType1 and DType2. </summary>
internal sealed partial class RdbhCheckInfo
{
    public ushort ChkCode { get; set; }
    public byte BypassCode { get; set; }
    public byte EntryAck { get; set; }
    public ValueTypeCode DType1 { get; set; }
    public ValueTypeCode DType2 { get; set; }
    public JsonElement Data1 { get; set; }
    public JsonElement Data2 { get; set; }
}

/// <summary> A menu entry of an item. </summary>
internal sealed partial class RdbhMenu
{
    public string Label { get; set; }
    public string EntryData { get; set; }
}

internal static unsafe partial class NativeMethods
{
    /// <summary> The attributes of the item that each request names (batch, common block, item); the comment with Rd_OptItemInfRcpCom. </summary>
    public static uint RdWaitItemInf(_Rdbh* rdbh, byte accessNo, short groupNo, int ndt, _RdItemInfReq* itemInfReq, void* itemInf)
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
                RdbhBatch batch = group.FindBatch(new string(itemInfReq[i].batchID));
                code = batch == null ? (ushort)RDBHErrorCode.RdbhErrNotExistBatchID : (ushort)0;
                Put(itemInf, i, ItemInfo(batch, code, itemInfReq[i].commonName, itemInfReq[i].itemName, itemInfReq[i].option == (ushort)RdItemInfoReqOption.Rd_OptItemInfRcpCom));
            }
            return Result(0);
        }
    }

    /// <summary> The attributes of the item that each request names by plant and unit (the batch that runs on the unit). </summary>
    public static uint RdWaitUnitItemInf(_Rdbh* rdbh, byte accessNo, int ndt, _RdUnitItemReq* unitItemReq, void* itemInfo)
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
                RdbhBatch batch;
                ushort code = session.Project.FindUnitBatch(new string(unitItemReq[i].plantName), new string(unitItemReq[i].unitName), out batch);
                Put(itemInfo, i, ItemInfo(batch, code, unitItemReq[i].commonName, unitItemReq[i].itemName, true));
            }
            return Result(0);
        }
    }

    /// <summary> One item's full attributes with its check info. </summary>
    public static uint RdWaitItemAtr(_Rdbh* rdbh, byte accessNo, short groupNo, _RdRcpKind* rcpKind, _RdItemAtrReq* itemAtrReq, _BfhItemAtr* itemAtr)
    {
        lock (Sync)
        {
            RdbhItem item;
            ushort code = FindItem(rdbh, groupNo, rcpKind, itemAtrReq->commonName, itemAtrReq->itemName, out item);
            if (code != 0)
            {
                return Result(code);
            }
            SetText(itemAtr->itemName, 8, item.ItemName);
            SetText(itemAtr->engUnit, 8, item.EngUnit);
            _BfhCheckInfo* info = (_BfhCheckInfo*)itemAtr->checkInf;
            for (int i = 0; i < item.CheckInfo.Count && i < _BfhItemAtr.CheckInfNum; i++)
            {
                RdbhCheckInfo check = item.CheckInfo[i];
                info[i].chkCode = check.ChkCode;
                info[i].bypassCode = check.BypassCode;
                info[i].entryAck = check.EntryAck;
                info[i].dType1 = (byte)check.DType1;
                info[i].dType2 = (byte)check.DType2;
                SetCheckData(info[i].data1, check.DType1, check.Data1);
                SetCheckData(info[i].data2, check.DType2, check.Data2);
            }
            itemAtr->array1Num = item.Array1Num;
            itemAtr->array2Num = item.Array2Num;
            itemAtr->dataType = (byte)item.Type;
            itemAtr->dataSize = item.Size;
            itemAtr->fcsdType = item.FcsdType;
            itemAtr->fcsdSize = item.FcsdSize;
            itemAtr->figure = item.Figure;
            itemAtr->format = item.Format;
            itemAtr->dispForm = item.DispForm;
            itemAtr->dpType = item.DpType;
            itemAtr->decimalPoint = item.DecimalPoint;
            itemAtr->xPosition = item.XPosition;
            itemAtr->yPosition = item.YPosition;
            itemAtr->incDecMethod = item.IncDecMethod;
            itemAtr->accessLevel = item.AccessLevel;
            itemAtr->trendGather = item.TrendGather;
            itemAtr->trendType = item.TrendType;
            itemAtr->dataConv = item.DataConv;
            itemAtr->tableNo = item.TableNo;
            itemAtr->dblAuthentication = item.DblAuthentication;
            itemAtr->dataControl = item.DataControl;
            itemAtr->menuTopNumber = item.MenuTopNumber;
            itemAtr->menuNumber = (ushort)item.Menus.Count;
            SetText(itemAtr->itemComment, 16, item.Comment);
            itemAtr->cDataType = item.CDataType;
            return Result(0);
        }
    }

    /// <summary> The displayed items of the recipe, in display order, one record for each array element; at most *listNum. </summary>
    public static uint RdWaitItemDsp(_Rdbh* rdbh, byte accessNo, short groupNo, _RdRcpKind* rcpKind, int* listNum, _RdItemDsp* itemDsp)
    {
        lock (Sync)
        {
            RdbhRecipe recipe;
            ushort code = FindRecipe(rdbh, groupNo, rcpKind, out recipe);
            if (code != 0)
            {
                return Result(code);
            }
            int n = 0;
            foreach (RdbhItem item in recipe.Items.Where(i => i.DspOrder > 0).OrderBy(i => i.DspOrder))
            {
                // 配列でない次元は配列番号 0、配列の次元は 1 から
                for (int a1 = Math.Min(1, (int)item.Array1Num); a1 <= item.Array1Num; a1++)
                {
                    for (int a2 = Math.Min(1, (int)item.Array2Num); a2 <= item.Array2Num && n < *listNum; a2++)
                    {
                        _RdItemDsp* dsp = &itemDsp[n++];
                        SetText(dsp->commonName, 8, item.CommonName);
                        SetText(dsp->itemName, 8, item.ItemName);
                        SetText(dsp->engUnit, 8, item.EngUnit);
                        dsp->array1 = (ushort)a1;
                        dsp->array2 = (ushort)a2;
                        dsp->dataType = (byte)item.Type;
                        dsp->dataSize = item.Size;
                        dsp->figure = item.Figure;
                        dsp->format = item.Format;
                        dsp->dispForm = item.DispForm;
                        dsp->dpType = item.DpType;
                        dsp->decimalPoint = item.DecimalPoint;
                        dsp->xPosition = item.XPosition;
                        dsp->yPosition = item.YPosition;
                        dsp->incDecMethod = item.IncDecMethod;
                        dsp->accessLevel = item.AccessLevel;
                        dsp->dblAuthentication = item.DblAuthentication;
                        SetText(dsp->itemComment, 16, item.Comment);
                        dsp->unitRcpNo = item.UnitRcpNo;
                        dsp->opeStepNo = item.OpeStepNo;
                    }
                }
            }
            *listNum = n;
            return Result(0);
        }
    }

    /// <summary> The item's menu entries; at most *listNum. </summary>
    public static uint RdWaitItemMenu(_Rdbh* rdbh, byte accessNo, short groupNo, _RdRcpKind* rcpKind, _RdBlockItem* blockItem, int* listNum, _RdItemMenu* itemMenu)
    {
        lock (Sync)
        {
            RdbhItem item;
            ushort code = FindItem(rdbh, groupNo, rcpKind, blockItem->commonName, blockItem->itemName, out item);
            if (code != 0)
            {
                return Result(code);
            }
            *listNum = Math.Min(*listNum, item.Menus.Count);
            for (int i = 0; i < *listNum; i++)
            {
                SetText(itemMenu[i].menuLabel, 16, item.Menus[i].Label);
                SetText(itemMenu[i].entryData, 16, item.Menus[i].EntryData);
            }
            return Result(0);
        }
    }

    /// <summary> One item info record: the item's attributes, or the record's detail code (code, or that of a missing block or item). </summary>
    private static RdItemInfo ItemInfo(RdbhBatch batch, ushort code, char* commonName, char* itemName, bool comment)
    {
        RdbhItem item = null;
        if (code == 0)
        {
            code = batch.Recipe.FindItem(new string(commonName), new string(itemName), out item);
        }
        if (code != 0)
        {
            return new RdItemInfo { RtnCode = code };
        }
        return new RdItemInfo
        {
            ItemName = item.ItemName,
            EngUnit = item.EngUnit,
            Array1Num = item.Array1Num,
            Array2Num = item.Array2Num,
            DataType = (byte)item.Type,
            DataSize = item.Size,
            Figure = item.Figure,
            Format = item.Format,
            DispForm = item.DispForm,
            DpType = item.DpType,
            DecimalPoint = item.DecimalPoint,
            XPosition = item.XPosition,
            YPosition = item.YPosition,
            IncDecMethod = item.IncDecMethod,
            AccessLevel = item.AccessLevel,
            DblAuthentication = item.DblAuthentication,
            ItemComment = comment ? item.Comment : null,
            CDataType = item.CDataType,
        };
    }

    /// <summary> An item of the recipe that a kind names: 0, or the detail code of what is missing. </summary>
    private static ushort FindItem(_Rdbh* rdbh, short groupNo, _RdRcpKind* rcpKind, char* commonName, char* itemName, out RdbhItem item)
    {
        RdbhRecipe recipe;
        item = null;
        ushort code = FindRecipe(rdbh, groupNo, rcpKind, out recipe);
        return code != 0 ? code : recipe.FindItem(new string(commonName), new string(itemName), out item);
    }

    /// <summary> Writes a check value as its data type says into an 8-byte CheckData field. </summary>
    private static void SetCheckData(byte* field, ValueTypeCode type, JsonElement data)
    {
        FcDbDataValue value = default(FcDbDataValue);
        value.SetValueObject(data.Deserialize(value.GetValueObject(type).GetType()));
        Buffer.MemoryCopy(&value, field, 8, 8);
    }
}
