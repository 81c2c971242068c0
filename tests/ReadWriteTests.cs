/*
 * Covers reads by plant and unit, reads of a recipe's initial values, and writes through
 * RdWaitWcfm. Helpers fix the common block at FORMULA and build Float64 writes. The write test
 * uses two separate sessions, so a value written in one is read back in another. Reading the item
 * by batch, by plant and unit, and as an initial value shows that the write reaches the batch's
 * control recipe but leaves the recipe's initial value. Failing writes report per-record codes in
 * wrtAns and leave the stored value unchanged.
 */
using System;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> RdWaitUnitRead reads by plant and unit, RdWaitInitRead a recipe's initial values, RdWaitWcfm writes a control recipe. </summary>
    public class ReadWriteTests
    {
        private static RdUnitReadReq Unit(string plantName, string unitName, string itemName, short array1 = 0)
        {
            return new RdUnitReadReq { PlantName = plantName, UnitName = unitName, CommonName = "FORMULA", ItemName = itemName, Array1 = array1 };
        }

        private static RdWriteReq Write(string batchID, string commonName, string itemName, double value)
        {
            // Type names the RdData member that holds the value; a Type that differs from the
            // item's type is rejected, as the last test shows.
            return new RdWriteReq { BatchID = batchID, CommonBlockName = commonName, ItemName = itemName, Data = new RdData { Float64 = value }, Type = ValueTypeCode.Float64 };
        }

        private static RdInitReadReq Init(string itemName, short array1 = 0)
        {
            return new RdInitReadReq { CommonName = "FORMULA", ItemName = itemName, Array1 = array1 };
        }

        [Fact]
        public void ReadsByPlantAndUnitTheValuesOfTheBatchThatRunsOnTheUnit()
        {
            RdReadAns[] ans;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Each plant and unit is resolved to the batch running on it; TANK1's RATIO
                // element 2 reads 0.3 as a float.
                Assert.Equal(0ul, rdbh.RdWaitUnitRead(0, new[] { Unit("PLANT1", "REACTOR1", "TEMP"), Unit("PLANT1", "TANK1", "RATIO", 2) }, out ans));
            }
            Assert.Equal(80.5, ans[0].Rd);
            Assert.Equal((byte)ValueTypeCode.Float64, ans[0].Type);
            Assert.Equal(0.3f, ans[1].Rd);
            Assert.All(ans, a => Assert.Equal(0ul, a.Rtncode));
        }

        [Fact]
        public void AMissingPlantOrUnitOrAUnitThatRunsNoBatchGivesThatRecordItsCode()
        {
            RdReadAns[] ans;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // PLANT2/REACTOR2 runs no batch, so it gets the batch code, while an unknown plant
                // and an unknown unit each get their own code.
                Assert.Equal(0ul, rdbh.RdWaitUnitRead(0, new[] { Unit("PLANT2", "REACTOR2", "TEMP"), Unit("PLANT9", "REACTOR1", "TEMP"), Unit("PLANT1", "NOUNIT", "TEMP") }, out ans));
            }
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistBatchID & 0xFFFF, ans[0].Rtncode);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistPlantName & 0xFFFF, ans[1].Rtncode);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistUnitName & 0xFFFF, ans[2].Rtncode);
        }

        [Fact]
        public void ReadsTheRecipesInitialValues()
        {
            RdReadAns[] ans;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Group 1 and recipe 1 are given; element 3 of RATIO reads its initial value 0.2
                // as a float of size 4.
                Assert.Equal(0ul, rdbh.RdWaitInitRead(0, 1, 1, new[] { Init("TEMP"), Init("RATIO", 3) }, out ans));
            }
            Assert.Equal(80.5, ans[0].Rd);
            Assert.Equal(0.2f, ans[1].Rd);
            Assert.Equal(4, ans[1].Size);
        }

        [Fact]
        public void ARecipeNumberBelowOneThrowsAndARecipeTheGroupLacksFailsTheCall()
        {
            RdReadAns[] ans;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Recipe 0 fails the range check with an exception, while 999 passes it and then
                // fails lookup with a returned code.
                ArgumentOutOfRangeException ex = Assert.Throws<ArgumentOutOfRangeException>(() => rdbh.RdWaitInitRead(0, 1, 0, new[] { Init("TEMP") }, out ans));
                Assert.StartsWith("RDBH : Value of Recipe No. is out of valid range.", ex.Message);
                Assert.Equal(RDBHErrorCode.RdbhErrInvalidRcpNo, rdbh.RdWaitInitRead(0, 1, 999, new[] { Init("TEMP") }, out ans));
            }
        }

        [Fact]
        public void AWrittenValueIsReadByEverySessionAndTheInitialValueStays()
        {
            ushort[] wrtAns;
            RdReadAns[] read, unit, init;
            using (RdbhSyncronization writer = new RdbhSyncronization())
            {
                // The third argument matches the number of write requests: 1 here and 4 in the
                // next test.
                Assert.Equal(0ul, writer.RdWaitWcfm(0, 1, 1, new[] { Write("BATCH-001", "FORMULA", "WRTEST", 12.5) }, out wrtAns));
            }
            using (RdbhSyncronization reader = new RdbhSyncronization())
            {
                reader.RdWaitRead(0, 1, new[] { new RdReadReq { BatchID = "BATCH-001", CommonName = "FORMULA", ItemName = "WRTEST" } }, out read);
                reader.RdWaitUnitRead(0, new[] { Unit("PLANT1", "TANK1", "WRTEST") }, out unit);
                reader.RdWaitInitRead(0, 1, 1, new[] { Init("WRTEST") }, out init);
            }
            // Each write gets a ushort code, and 0 means it was applied.
            Assert.Equal(new ushort[] { 0 }, wrtAns);
            // Write requests compare by value with ==, including the RdData union.
            Assert.True(Write("BATCH-001", "FORMULA", "WRTEST", 12.5) == Write("BATCH-001", "FORMULA", "WRTEST", 12.5));
            Assert.Equal(12.5, read[0].Rd);
            Assert.Equal(12.5, unit[0].Rd);
            // The initial value stays 10.0 while both control-recipe reads see 12.5.
            Assert.Equal(10.0, init[0].Rd);
        }

        [Fact]
        public void AWriteToAMissingBatchBlockOrItemOrOfAnotherTypeGivesItsCodeAndChangesNothing()
        {
            ushort[] wrtAns;
            RdReadAns[] read;
            RdWriteReq otherType = new RdWriteReq { BatchID = "BATCH-001", CommonBlockName = "FORMULA", ItemName = "TEMP", Data = new RdData { Sint32 = 25 }, Type = ValueTypeCode.Sint32 };
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Four writes fail for different reasons, yet the call returns 0 and each slot of
                // wrtAns holds its own code.
                Assert.Equal(0ul, rdbh.RdWaitWcfm(0, 1, 4, new[] { Write("BATCH-999", "FORMULA", "TEMP", 99), Write("BATCH-001", "NOBLOCK", "TEMP", 99), Write("BATCH-001", "FORMULA", "NOITEM", 99), otherType }, out wrtAns));
                rdbh.RdWaitRead(0, 1, new[] { new RdReadReq { BatchID = "BATCH-001", CommonName = "FORMULA", ItemName = "TEMP" } }, out read);
            }
            // The ushort entries are widened to ulong to compare with the masked codes. Writing a
            // Sint32 to the Float64 item TEMP gives RdbhErrReqPara.
            Assert.Equal(new[] { RDBHErrorCode.RdbhErrNotExistBatchID & 0xFFFF, RDBHErrorCode.RdbhErrNotExistCommonName & 0xFFFF, RDBHErrorCode.RdbhErrNotExistItem & 0xFFFF, RDBHErrorCode.RdbhErrReqPara & 0xFFFF }, Array.ConvertAll(wrtAns, c => (ulong)c));
            // TEMP still reads 80.5, so none of the rejected writes changed it.
            Assert.Equal(80.5, read[0].Rd);
        }
    }
}
