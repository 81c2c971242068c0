/*
 * Exercises the item-level reads. These are item attributes by batch or by plant and unit, an
 * item's full attributes with check data, the recipe's display list and an item's menu entries.
 * Private helpers build the request structs with common block FORMULA, so each test names only
 * what varies. Two failure styles are checked. The multi-record reads return 0 and put a
 * per-record code in RtnCode, masked to its low 16 bits, while the single-target reads return the
 * full code and empty arrays.
 */
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> Item attributes, the recipe's item display list and item menus. </summary>
    public class ItemTests
    {
        /// <summary>
        /// Shared recipe selector naming the batch by ID; the kind enum is cast to short to match
        /// the constructor.
        /// </summary>
        private static readonly RdRcpKind Batch1 = new RdRcpKind("BATCH-001", (short)RdRcpDataType.Rd_RcpKindBatchId);

        /// <summary>
        /// Option defaults to the recipe-comment variant and is stored as a ushort, so the enum
        /// value is cast.
        /// </summary>
        private static RdItemInfoReq Req(string batchID, string commonName, string itemName, RdItemInfoReqOption option = RdItemInfoReqOption.Rd_OptItemInfRcpCom)
        {
            return new RdItemInfoReq { BatchID = batchID, CommonName = commonName, ItemName = itemName, Option = (ushort)option };
        }

        /// <summary>
        /// Common block is fixed at FORMULA and the item defaults to TEMP.
        /// </summary>
        private static RdUnitItemReq UnitReq(string plantName, string unitName, string itemName = "TEMP")
        {
            return new RdUnitItemReq { PlantName = plantName, UnitName = unitName, CommonName = "FORMULA", ItemName = itemName };
        }

        [Fact]
        public void ReadsEachRequestedItemsAttributesAndTheCommentWhenTheOptionAsksForIt()
        {
            RdItemInfo[] inf, again;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Three requests go in one call and come back as one record each, in request
                // order. The second asks for the control-recipe option, and its ItemComment comes
                // back empty while the others carry their comments.
                Assert.Equal(0ul, rdbh.RdWaitItemInf(0, 1, new[]
                {
                    Req("BATCH-001", "FORMULA", "TEMP"),
                    Req("BATCH-001", "FORMULA", "QTY", RdItemInfoReqOption.Rd_OptItemInfCtrlRecipe),
                    Req("BATCH-001", "FORMULA", "RATIO"),
                }, out inf));
                rdbh.RdWaitItemInf(0, 1, new[] { Req("BATCH-001", "FORMULA", "TEMP") }, out again);
            }
            Assert.True(inf[0] == again[0]);
            Assert.Equal("TEMP", inf[0].ItemName);
            Assert.Equal("degC", inf[0].EngUnit);
            // DataType holds the ValueTypeCode as a byte: the Float64 item TEMP reports DataSize
            // 8, and QTY below reports 4.
            Assert.Equal((byte)ValueTypeCode.Float64, inf[0].DataType);
            Assert.Equal(8, inf[0].DataSize);
            Assert.Equal(3, inf[0].AccessLevel);
            Assert.Equal(6, inf[0].CDataType);
            Assert.Equal("反応温度", inf[0].ItemComment);
            Assert.Equal("kg", inf[1].EngUnit);
            Assert.Equal(4, inf[1].DataSize);
            Assert.Equal("", inf[1].ItemComment);
            // Array1Num is the element count of an array item: RATIO has 3, matching the three
            // RATIO records in the display list below.
            Assert.Equal(3, inf[2].Array1Num);
            Assert.All(inf, i => Assert.Equal(0, i.RtnCode));
        }

        [Fact]
        public void ReadsItemAttributesByPlantAndUnit()
        {
            RdItemInfo[] inf;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // No group number is passed. The item is located through plant and unit, and TANK1
                // yields the same TEMP attributes as the by-batch read.
                Assert.Equal(0ul, rdbh.RdWaitUnitItemInf(0, new[] { UnitReq("PLANT1", "TANK1") }, out inf));
            }
            Assert.Equal("TEMP", inf[0].ItemName);
            Assert.Equal("degC", inf[0].EngUnit);
            Assert.Equal("反応温度", inf[0].ItemComment);
            Assert.Equal(0, inf[0].RtnCode);
        }

        [Fact]
        public void ReadsAnItemsFullAttributesWithCheckDataAsTheirDataTypesSay()
        {
            RdItemAtr atr, again;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // The item is named by common block and item name, and the batch comes from
                // Batch1.
                Assert.Equal(0ul, rdbh.RdWaitItemAtr(0, 1, Batch1, new RdItemAtrReq { CommonName = "FORMULA", ItemName = "TEMP" }, out atr));
                rdbh.RdWaitItemAtr(0, 1, Batch1, new RdItemAtrReq { CommonName = "FORMULA", ItemName = "TEMP" }, out again);
            }
            Assert.True(atr == again);
            // Equal records must also hash equally, so they behave consistently as dictionary or
            // set keys.
            Assert.Equal(atr.GetHashCode(), again.GetHashCode());
            // CheckData compares by value, so a freshly built value holding Float64 20.0 equals
            // the first check's Data1.
            Assert.True(atr.CheckInf[0].Data1 == new CheckData { Float64 = 20.0 });
            Assert.Equal("TEMP", atr.ItemName);
            Assert.Equal("degC", atr.EngUnit);
            Assert.Equal((byte)ValueTypeCode.Float64, atr.DataType);
            Assert.Equal(8, atr.DataSize);
            Assert.Equal(2, atr.FcsdType);
            Assert.Equal(8, atr.FcsdSize);
            Assert.Equal(11, atr.MenuTopNumber);
            Assert.Equal(1, atr.TrendGather);
            Assert.Equal(4, atr.DataControl);
            Assert.Equal(3, atr.MenuNumber);
            Assert.Equal("反応温度", atr.ItemComment);
            // CheckInf always has four slots here, and an unused slot reads with ChkCode 0, as
            // index 2 shows.
            Assert.Equal(4, atr.CheckInf.Length);
            Assert.Equal(1, atr.CheckInf[0].ChkCode);
            Assert.Equal((byte)ValueTypeCode.Float64, atr.CheckInf[0].DType1);
            // Data1 and Data2 are read through the member that matches the check's data type. The
            // first check holds Float64 20.0 and 150.0, and the second is read as Sint16 -5 and
            // String8 HOLD.
            Assert.Equal(20.0, atr.CheckInf[0].Data1.Float64);
            Assert.Equal(150.0, atr.CheckInf[0].Data2.Float64);
            Assert.Equal(1, atr.CheckInf[1].BypassCode);
            Assert.Equal((short)-5, atr.CheckInf[1].Data1.Sint16);
            Assert.Equal("HOLD", atr.CheckInf[1].Data2.String8);
            Assert.Equal(0, atr.CheckInf[2].ChkCode);
        }

        [Fact]
        public void ListsTheRecipesDisplayedItemsInDisplayOrderOneRecordForEachElement()
        {
            int listNum;
            RdItemDsp[] dsp;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // The recipe is selected by number 1 here instead of by batch ID.
                Assert.Equal(0ul, rdbh.RdWaitItemDsp(0, 1, new RdRcpKind(1, (short)RdRcpDataType.Rd_RcpKindRcpNo), out listNum, out dsp));
            }
            // listNum is 5 though only three items are named, because RATIO contributes one record
            // per element. Those records have Array1 1 to 3, while the scalar items QTY and TEMP
            // have Array1 0.
            Assert.Equal(5, listNum);
            Assert.Equal(new[] { "QTY", "TEMP", "RATIO", "RATIO", "RATIO" }, System.Array.ConvertAll(dsp, d => d.ItemName));
            Assert.Equal(new ushort[] { 0, 0, 1, 2, 3 }, System.Array.ConvertAll(dsp, d => d.Array1));
            Assert.Equal("degC", dsp[1].EngUnit);
            Assert.Equal("反応温度", dsp[1].ItemComment);
            Assert.Equal(1, dsp[1].UnitRcpNo);
            Assert.Equal(2, dsp[1].OpeStepNo);
        }

        [Fact]
        public void ReadsAtMostListNumMenuEntries()
        {
            RdItemMenu[] menu;
            RdBlockItem temp = new RdBlockItem { CommonName = "FORMULA", ItemName = "TEMP" };
            // listNum is in and out: the cap on entries to read, then the count actually read.
            int listNum = 2;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitItemMenu(0, 1, Batch1, temp, ref listNum, out menu));
                Assert.Equal(2, listNum);
                Assert.Equal("低温", menu[0].MenuLabel);
                Assert.Equal("80.5", menu[1].EntryData);
                // With a cap of 10 the call returns all 3 entries the item has, so the count never
                // exceeds what exists.
                listNum = 10;
                Assert.Equal(0ul, rdbh.RdWaitItemMenu(0, 1, Batch1, temp, ref listNum, out menu));
            }
            Assert.Equal(3, listNum);
            Assert.Equal("高温", menu[2].MenuLabel);
        }

        [Fact]
        public void AMissingBatchUnitBlockOrItemGivesThatRecordItsCodeAndTheOthersAreRead()
        {
            RdItemInfo[] inf;
            RdItemInfo[] unit;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Each failing request gets its own code while the call still returns 0. Later
                // records are read normally, as the QTY comment at index 3 shows.
                Assert.Equal(0ul, rdbh.RdWaitItemInf(0, 1, new[]
                {
                    Req("BATCH-999", "FORMULA", "TEMP"),
                    Req("BATCH-001", "NOBLOCK", "TEMP"),
                    Req("BATCH-001", "FORMULA", "NOITEM"),
                    Req("BATCH-001", "FORMULA", "QTY"),
                }, out inf));
                // PLANT2/REACTOR2 exists but runs no batch, so that record reports the
                // batch-not-found code rather than a plant or unit code.
                Assert.Equal(0ul, rdbh.RdWaitUnitItemInf(0, new[]
                {
                    UnitReq("PLANT9", "REACTOR1"), UnitReq("PLANT1", "NOUNIT"), UnitReq("PLANT2", "REACTOR2"), UnitReq("PLANT1", "REACTOR1", "NOITEM"), UnitReq("PLANT1", "REACTOR1", "QTY"),
                }, out unit));
            }
            // RtnCode keeps only the low 16 bits of the full error code, so the expected values
            // are masked with 0xFFFF.
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistBatchID & 0xFFFF, inf[0].RtnCode);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistCommonName & 0xFFFF, inf[1].RtnCode);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistItem & 0xFFFF, inf[2].RtnCode);
            Assert.Equal("仕込量", inf[3].ItemComment);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistPlantName & 0xFFFF, unit[0].RtnCode);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistUnitName & 0xFFFF, unit[1].RtnCode);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistBatchID & 0xFFFF, unit[2].RtnCode);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistItem & 0xFFFF, unit[3].RtnCode);
            Assert.Equal("QTY", unit[4].ItemName);
        }

        [Fact]
        public void AMissingBatchRecipeOrItemFailsTheCallsThatNameOne()
        {
            RdItemAtr atr;
            RdItemDsp[] dsp;
            RdItemMenu[] menu;
            int listNum = 5;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                RdRcpKind noBatch = new RdRcpKind("BATCH-999", (short)RdRcpDataType.Rd_RcpKindBatchId);
                // Single-target reads fail the whole call instead: the return is the unmasked
                // code, and the array outputs below come back empty, not null.
                Assert.Equal(RDBHErrorCode.RdbhErrNotExistBatchID, rdbh.RdWaitItemAtr(0, 1, noBatch, new RdItemAtrReq { CommonName = "FORMULA", ItemName = "TEMP" }, out atr));
                // Recipe 99 is not in group 1, giving RdbhErrInvalidRcpNo rather than an
                // exception.
                Assert.Equal(RDBHErrorCode.RdbhErrInvalidRcpNo, rdbh.RdWaitItemDsp(0, 1, new RdRcpKind(99, (short)RdRcpDataType.Rd_RcpKindRcpNo), out listNum, out dsp));
                Assert.Empty(dsp);
                Assert.Equal(RDBHErrorCode.RdbhErrNotExistItem, rdbh.RdWaitItemMenu(0, 1, Batch1, new RdBlockItem { CommonName = "FORMULA", ItemName = "NOITEM" }, ref listNum, out menu));
                Assert.Empty(menu);
            }
        }
    }
}
