/*
 * Checks RdWaitRead, which takes one request per value, naming batch ID, common block, item and
 * array element. It returns one answer per request with the value in Rd, its type code and its
 * size. Missing names give a per-record code while the call succeeds. The group number is
 * range-checked before any read, and request strings are validated when marshaled, raising
 * exceptions with fixed messages.
 */
using System;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> RdWaitRead reads the control recipe's values by batch. </summary>
    public class ReadTests
    {
        /// <summary>
        /// Array1 defaults to 0 for scalar items; array items pass the element index.
        /// </summary>
        private static RdReadReq Req(string batchID, string commonName, string itemName, short array1 = 0)
        {
            return new RdReadReq { BatchID = batchID, CommonName = commonName, ItemName = itemName, Array1 = array1 };
        }

        [Fact]
        public void ReadsEachRequestedValueWithItsTypeAndSize()
        {
            RdReadAns[] ans;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitRead(0, 1, new[]
                {
                    Req("BATCH-001", "FORMULA", "TEMP"),
                    Req("BATCH-001", "FORMULA", "RATIO", 2),
                    Req("BATCH-001", "FORMULA", "MATNAME"),
                }, out ans));
            }
            // Rd carries a value of the item's own type: a double for TEMP, a float for RATIO
            // element 2 and a string for MATNAME.
            Assert.Equal(80.5, ans[0].Rd);
            Assert.Equal((byte)ValueTypeCode.Float64, ans[0].Type);
            Assert.Equal(8, ans[0].Size);
            Assert.Equal(0.3f, ans[1].Rd);
            Assert.Equal(4, ans[1].Size);
            Assert.Equal("砂糖 SUGAR", ans[2].Rd);
            // Size follows the type: 8 for the double, 4 for the float and 16 for the string item.
            Assert.Equal(16, ans[2].Size);
            Assert.All(ans, a => Assert.Equal(0ul, a.Rtncode));
        }

        [Fact]
        public void AMissingBatchBlockItemOrElementGivesThatRecordItsCode()
        {
            RdReadAns[] ans;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitRead(0, 1, new[]
                {
                    Req("BATCH-999", "FORMULA", "TEMP"),
                    Req("BATCH-001", "NOBLOCK", "TEMP"),
                    Req("BATCH-001", "FORMULA", "NOITEM"),
                    Req("BATCH-001", "FORMULA", "RATIO", 4),
                    Req("BATCH-001", "FORMULA", "QTY"),
                }, out ans));
            }
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistBatchID & 0xFFFF, ans[0].Rtncode);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistCommonName & 0xFFFF, ans[1].Rtncode);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistItem & 0xFFFF, ans[2].Rtncode);
            Assert.Equal(RDBHErrorCode.RdbhErrOutOfRangeNumOfData & 0xFFFF, ans[3].Rtncode);
            // QTY still reads as 1200 after four failed records ahead of it in the same call.
            Assert.Equal(1200, ans[4].Rd);
        }

        [Fact]
        public void GroupNumberIsCheckedAndAGroupTheProjectLacksFailsTheCall()
        {
            RdReadAns[] ans;
            RdReadReq[] req = { Req("BATCH-001", "FORMULA", "TEMP") };
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Groups 0 and 17 throw ArgumentOutOfRangeException, while 16 returns a code, so
                // the accepted range is 1 to 16.
                Assert.Throws<ArgumentOutOfRangeException>(() => rdbh.RdWaitRead(0, 0, req, out ans));
                Assert.Throws<ArgumentOutOfRangeException>(() => rdbh.RdWaitRead(0, 17, req, out ans));
                Assert.Equal(RDBHErrorCode.RdbhErrNotExistRcpGroup, rdbh.RdWaitRead(0, 16, req, out ans));
            }
        }

        [Fact]
        public void RequestNamesAreCheckedWhenMarshaled()
        {
            RdReadAns[] ans;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // A null name raises InvalidOperationException whose message names the field.
                InvalidOperationException nullBatch = Assert.Throws<InvalidOperationException>(() => rdbh.RdWaitRead(0, 1, new[] { Req(null, "FORMULA", "TEMP") }, out ans));
                Assert.Equal("BatchID is Null.", nullBatch.Message);
                InvalidOperationException nullItem = Assert.Throws<InvalidOperationException>(() => rdbh.RdWaitRead(0, 1, new[] { Req("BATCH-001", "FORMULA", null) }, out ans));
                Assert.Equal("ItemName is Null.", nullItem.Message);
                // FORMULA12 has nine characters, one over the 8 allowed for CommonName, and raises
                // ArgumentException instead of being truncated.
                ArgumentException tooLong = Assert.Throws<ArgumentException>(() => rdbh.RdWaitRead(0, 1, new[] { Req("BATCH-001", "FORMULA12", "TEMP") }, out ans));
                Assert.Equal("The length of CommonName cannot exceed 8.", tooLong.Message);
            }
        }
    }
}
