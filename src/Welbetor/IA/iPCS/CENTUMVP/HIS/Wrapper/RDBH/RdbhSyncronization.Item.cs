/*
 * Reads item attributes, item menus and recipe menus synchronously. Each method first sets its out
 * values to empty defaults. It marshals its inputs into a marshal context and lets the native call
 * fill a buffer the context owns or cleans up. The answers are copied into managed objects before
 * the using block ends. Text fields are fixed-size native arrays converted by RdbhCommon.ToText
 * with the field width. Methods that take a group number check it first; the unit variant has none
 * and skips the check.
 */
using System;
using System.Runtime.InteropServices;
using msclr.interop;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// 項目属性情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="itemInfReq">要求情報</param>
        /// <param name="itemInf">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitItemInf(byte accessNo, short groupNo, RdItemInfoReq[] itemInfReq, out RdItemInfo[] itemInf)
        {
            // The group number is checked before the session is fetched, as in every method here
            // that takes one.
            validateRecipeGroupNo(groupNo, "RdWaitItemInf");
            _Rdbh* rdbh = this.Rdbh;
            itemInf = new RdItemInfo[0];
            using (marshal_context context = new marshal_context())
            {
                _RdItemInfReq* req = context.ToNativeArray<RdItemInfoReq, _RdItemInfReq>(itemInfReq, context.MarshalRdItemInfoReq);
                // There is one answer slot per request: the buffer holds itemInfReq.Length records
                // of RdItemInfo, and the native call gets the same count.
                byte* ans = context.NewArray<byte>(itemInfReq.Length * Marshal.SizeOf<RdItemInfo>());
                if (NativeMethods.RdWaitItemInf(rdbh, accessNo, groupNo, itemInfReq.Length, req, ans) != 0)
                {
                    return getErrorCode("RdWaitItemInf");
                }
                // The count converted comes from the request array, not from the native side.
                itemInf = RdbhCommon.ToStructures<RdItemInfo>(ans, itemInfReq.Length);
            }
            return 0;
        }

        /// <summary>
        /// グループ指定なし形式での項目属性情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="unitItemReq">項目属性情報</param>
        /// <param name="itemInfo">読み出し要求情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitUnitItemInf(byte accessNo, RdUnitItemReq[] unitItemReq, out RdItemInfo[] itemInfo)
        {
            _Rdbh* rdbh = this.Rdbh;
            itemInfo = new RdItemInfo[0];
            using (marshal_context context = new marshal_context())
            {
                // This has the same shape as RdWaitItemInf, but there is no group number to pass
                // or check.
                _RdUnitItemReq* req = context.ToNativeArray<RdUnitItemReq, _RdUnitItemReq>(unitItemReq, context.MarshalRdUnitItemReq);
                byte* ans = context.NewArray<byte>(unitItemReq.Length * Marshal.SizeOf<RdItemInfo>());
                if (NativeMethods.RdWaitUnitItemInf(rdbh, accessNo, unitItemReq.Length, req, ans) != 0)
                {
                    return getErrorCode("RdWaitUnitItemInf");
                }
                itemInfo = RdbhCommon.ToStructures<RdItemInfo>(ans, unitItemReq.Length);
            }
            return 0;
        }

        /// <summary>
        /// アイテムメニュー情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">レシピ種別</param>
        /// <param name="blockItem">対象情報</param>
        /// <param name="listNum">要求 / 実際のレコード数</param>
        /// <param name="itemMenu">アイテムメニュー情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitItemMenu(byte accessNo, short groupNo, RdRcpKind rcpKind, RdBlockItem blockItem, ref int listNum, out RdItemMenu[] itemMenu)
        {
            validateRecipeGroupNo(groupNo, "RdWaitItemMenu");
            _Rdbh* rdbh = this.Rdbh;
            itemMenu = new RdItemMenu[0];
            using (marshal_context context = new marshal_context())
            {
                // The marshaller gets pointers to local copies of rcpKind and blockItem, so the
                // caller's values stay unchanged.
                RdRcpKind k = rcpKind;
                _RdRcpKind* kind = context.MarshalRdRcpKind(&k);
                RdBlockItem b = blockItem;
                _RdBlockItem* item = context.MarshalRdBlockItem(&b);
                // listNum works in and out through the local n. It sizes the menu buffer, and the
                // native call replaces it with the real count. listNum is written only after
                // success, so on failure it keeps the caller's request.
                int n = listNum;
                _RdItemMenu* menu = context.NewArray<_RdItemMenu>(n);
                // n is a local, so its address can be passed without pinning, unlike the ref
                // counts in the group reads.
                if (NativeMethods.RdWaitItemMenu(rdbh, accessNo, groupNo, kind, item, &n, menu) != 0)
                {
                    return getErrorCode("RdWaitItemMenu");
                }
                itemMenu = new RdItemMenu[n];
                for (int i = 0; i < n; i++)
                {
                    // The menu label and entry data are each read from 16-byte native fields.
                    itemMenu[i] = new RdItemMenu { MenuLabel = RdbhCommon.ToText(menu[i].menuLabel, 16), EntryData = RdbhCommon.ToText(menu[i].entryData, 16) };
                }
                listNum = n;
            }
            return 0;
        }

        /// <summary>
        /// レシピメニュー情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">読出情報</param>
        /// <param name="listNum">要求 / 実際のレコード数</param>
        /// <param name="itemDsp">レシピメニュー情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitItemDsp(byte accessNo, short groupNo, RdRcpKind rcpKind, out int listNum, out RdItemDsp[] itemDsp)
        {
            validateRecipeGroupNo(groupNo, "RdWaitItemDsp");
            _Rdbh* rdbh = this.Rdbh;
            // Unlike RdWaitItemMenu, listNum is out only and reset to 0 here, so a failed call
            // reports zero entries.
            listNum = 0;
            itemDsp = new RdItemDsp[0];
            using (marshal_context context = new marshal_context())
            {
                RdRcpKind k = rcpKind;
                _RdRcpKind* kind = context.MarshalRdRcpKind(&k);
                // 最大 Constants.RD_DtMaxItemDsp 件
                int n = Constants.RD_DtMaxItemDsp;
                // The capacity is fixed at Constants.RD_DtMaxItemDsp entries, and n comes back as
                // the number actually filled.
                _RdItemDsp* dsp = context.NewArray<_RdItemDsp>(n);
                if (NativeMethods.RdWaitItemDsp(rdbh, accessNo, groupNo, kind, &n, dsp) != 0)
                {
                    return getErrorCode("RdWaitItemDsp");
                }
                // Only the first n slots are copied.
                itemDsp = new RdItemDsp[n];
                for (int i = 0; i < n; i++)
                {
                    // Fields are read through a pointer into the native array. The name, item and
                    // unit fields are 8 bytes wide; the comment is 16.
                    _RdItemDsp* d = &dsp[i];
                    itemDsp[i] = new RdItemDsp
                    {
                        CommonName = RdbhCommon.ToText(d->commonName, 8),
                        ItemName = RdbhCommon.ToText(d->itemName, 8),
                        EngUnit = RdbhCommon.ToText(d->engUnit, 8),
                        Array1 = d->array1,
                        Array2 = d->array2,
                        DataType = d->dataType,
                        DataSize = d->dataSize,
                        Figure = d->figure,
                        Format = d->format,
                        DispForm = d->dispForm,
                        DpType = d->dpType,
                        DecimalPoint = d->decimalPoint,
                        XPosition = d->xPosition,
                        YPosition = d->yPosition,
                        IncDecMethod = d->incDecMethod,
                        AccessLevel = d->accessLevel,
                        DblAuthentication = d->dblAuthentication,
                        ItemComment = RdbhCommon.ToText(d->itemComment, 16),
                        RtnCode = d->rtnCode,
                        UnitRcpNo = d->unitRcpNo,
                        OpeStepNo = d->opeStepNo,
                    };
                }
                listNum = n;
            }
            return 0;
        }

        /// <summary>
        /// 制御レシピ項目属性の読み出し
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">レシピ種別</param>
        /// <param name="itemAtrReq">レシピ要求情報</param>
        /// <param name="itemAtr">属性情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitItemAtr(byte accessNo, short groupNo, RdRcpKind rcpKind, RdItemAtrReq itemAtrReq, out RdItemAtr itemAtr)
        {
            validateRecipeGroupNo(groupNo, "RdWaitItemAtr");
            _Rdbh* rdbh = this.Rdbh;
            // The caller gets a new empty RdItemAtr when the call fails.
            itemAtr = new RdItemAtr();
            using (marshal_context context = new marshal_context())
            {
                RdRcpKind k = rcpKind;
                _RdRcpKind* kind = context.MarshalRdRcpKind(&k);
                RdItemAtrReq r = itemAtrReq;
                _RdItemAtrReq* req = context.MarshalRdItemAtrReq(&r);
                // atr starts as null, and its address goes to BfhItemAtrHandle. The handle joins
                // the context's clean-up list before the native call, so it is processed when the
                // using block ends, on the error return as well as on success.
                _BfhItemAtr* atr = null;
                context._clean_up_list.AddLast(new BfhItemAtrHandle(&atr));
                // atr is passed as it stands after the handle was built from its address.
                if (NativeMethods.RdWaitItemAtr(rdbh, accessNo, groupNo, kind, req, atr) != 0)
                {
                    return getErrorCode("RdWaitItemAtr");
                }
                // チェック情報: CheckData の 8 バイトはそのまま写す (BfhCheckInfoHandle の逆)
                CheckInfo[] checkInf = new CheckInfo[_BfhItemAtr.CheckInfNum];
                // checkInf is read as an array of _BfhCheckInfo, and exactly
                // _BfhItemAtr.CheckInfNum entries are copied.
                _BfhCheckInfo* info = (_BfhCheckInfo*)atr->checkInf;
                for (int i = 0; i < checkInf.Length; i++)
                {
                    // dType1 and dType2 are copied alongside the raw data so a reader can tell how
                    // to interpret the four ushorts in each CheckData.
                    checkInf[i] = new CheckInfo
                    {
                        ChkCode = info[i].chkCode,
                        BypassCode = info[i].bypassCode,
                        EntryAck = info[i].entryAck,
                        DType1 = info[i].dType1,
                        DType2 = info[i].dType2,
                        Data1 = new CheckData { Bits16 = new ReadOnlySpan<ushort>(info[i].data1, 4).ToArray() },
                        Data2 = new CheckData { Bits16 = new ReadOnlySpan<ushort>(info[i].data2, 4).ToArray() },
                    };
                }
                // Every read of atr happens here, inside the using block, before the context's
                // clean-up runs.
                itemAtr = new RdItemAtr
                {
                    ItemName = RdbhCommon.ToText(atr->itemName, 8),
                    EngUnit = RdbhCommon.ToText(atr->engUnit, 8),
                    CheckInf = checkInf,
                    Array1Num = atr->array1Num,
                    Array2Num = atr->array2Num,
                    DataType = atr->dataType,
                    DataSize = atr->dataSize,
                    FcsdType = atr->fcsdType,
                    FcsdSize = atr->fcsdSize,
                    Figure = atr->figure,
                    Format = atr->format,
                    DispForm = atr->dispForm,
                    DpType = atr->dpType,
                    DecimalPoint = atr->decimalPoint,
                    XPosition = atr->xPosition,
                    YPosition = atr->yPosition,
                    IncDecMethod = atr->incDecMethod,
                    AccessLevel = atr->accessLevel,
                    TrendGather = atr->trendGather,
                    TrendType = atr->trendType,
                    DataConv = atr->dataConv,
                    TableNo = atr->tableNo,
                    DblAuthentication = atr->dblAuthentication,
                    DataControl = atr->dataControl,
                    MenuTopNumber = atr->menuTopNumber,
                    MenuNumber = atr->menuNumber,
                    ItemComment = RdbhCommon.ToText(atr->itemComment, 16),
                    RtnCode = atr->rtnCode,
                    CDataType = atr->cDataType,
                };
            }
            return 0;
        }
    }
}
