/*
 * Checks the two overview reads for a group. Each returns the group's overview items, with common
 * block, item, element and positions, together with its soft keys, which carry a label and an
 * action string. RdWaitOverView and RdWaitOverView2 are expected to yield the same three items and
 * two soft keys for group 1. A group with no items reads empty arrays with success, and a group
 * absent from the project fails the call.
 */
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> RdWaitOverView / RdWaitOverView2 read a group's overview items and soft keys. </summary>
    public class OverViewTests
    {
        [Fact]
        public void RdWaitOverViewReadsTheGroupsItemsAndSoftKeys()
        {
            RdOverView[] overView, overViewAgain;
            RdSoftKey[] softKey, softKeyAgain;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitOverView(0, 1, out overView, out softKey));
                rdbh.RdWaitOverView(0, 1, out overViewAgain, out softKeyAgain);
            }
            // Repeated reads compare equal with == for both item records and soft-key records.
            Assert.True(overView[1] == overViewAgain[1]);
            Assert.True(softKey[0] == softKeyAgain[0]);
            Assert.Equal(3, overView.Length);
            Assert.Equal("FORMULA", overView[1].CommonName);
            Assert.Equal("RATIO", overView[1].ItemName);
            // Array1 2 selects element 2 of the array item RATIO, shown at positions X 1 and Y 2.
            Assert.Equal(2, overView[1].Array1);
            Assert.Equal(1, overView[1].XPosition);
            Assert.Equal(2, overView[1].YPosition);
            Assert.Equal("LEVEL", overView[2].ItemName);
            Assert.Equal(2, overView[2].XPosition);
            Assert.Equal(2, softKey.Length);
            Assert.Equal("開始", softKey[0].Label);
            Assert.Equal("START BATCH-001", softKey[0].Action);
            Assert.Equal("HOLD", softKey[1].Label);
        }

        [Fact]
        public void RdWaitOverView2ReadsTheSameItemsWithTwoBytePositions()
        {
            RdOverView2[] overView, overViewAgain;
            RdSoftKey[] softKey;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // The second variant is checked against the same values as RdWaitOverView: item
                // names, element and X and Y positions.
                Assert.Equal(0ul, rdbh.RdWaitOverView2(0, 1, out overView, out softKey));
                rdbh.RdWaitOverView2(0, 1, out overViewAgain, out softKey);
            }
            Assert.True(overView[1] == overViewAgain[1]);
            Assert.Equal(3, overView.Length);
            Assert.Equal("RATIO", overView[1].ItemName);
            Assert.Equal(2, overView[1].Array1);
            Assert.Equal(1, overView[1].XPosition);
            Assert.Equal(2, overView[1].YPosition);
            Assert.Equal("LEVEL", overView[2].ItemName);
            Assert.Equal(2, softKey.Length);
            Assert.Equal("HOLD BATCH-001", softKey[1].Action);
        }

        [Fact]
        public void AGroupWithoutItemsReadsNoneAndAGroupTheProjectLacksFailsTheCall()
        {
            RdOverView[] overView;
            RdOverView2[] overView2;
            RdSoftKey[] softKey;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Group 2 exists but has no overview items, so the call returns 0 and both arrays
                // are empty.
                Assert.Equal(0ul, rdbh.RdWaitOverView(0, 2, out overView, out softKey));
                Assert.Empty(overView);
                Assert.Empty(softKey);
                // softKey is reused as the out target, and the failing call still yields an empty
                // overView2 rather than null.
                Assert.Equal(RDBHErrorCode.RdbhErrNotExistRcpGroup, rdbh.RdWaitOverView2(0, 16, out overView2, out softKey));
                Assert.Empty(overView2);
            }
        }
    }
}
