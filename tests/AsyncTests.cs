/*
 * Exercises the asynchronous session. A send call returns its answer array at once, and the
 * results arrive later: the session's event is signalled, and RdRcvAll then fills an RdFunction.
 * SendWaitReceive does that send, wait and receive sequence for most tests. Its answers are
 * checked against the synchronous RdWaitRead and against the per-kind counts and error codes in
 * RdFunction.Para and RdFunction.ErrCode.
 */
using System;
using System.Linq;
using System.Threading;
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> Sends whose answers arrive with the session's event and are taken by RdRcvAll. </summary>
    public class AsyncTests
    {
        /// <summary>
        /// RdFunction.Para and ErrCode are indexed by function type, so these constants pick the
        /// slot for plain reads and for unit reads.
        /// </summary>
        private const int Read = (int)RdFunctionType.RdSendRead;
        private const int UnitRead = (int)RdFunctionType.RdSendUnitRead;

        /// <summary>
        /// The second request's Array1 of 2 selects the second element of the RATIO array rather
        /// than the first.
        /// </summary>
        private static readonly RdReadReq[] ReadReq =
        {
            new RdReadReq { BatchID = "BATCH-001", CommonName = "FORMULA", ItemName = "TEMP" },
            new RdReadReq { BatchID = "BATCH-001", CommonName = "FORMULA", ItemName = "RATIO", Array1 = 2 },
        };

        /// <summary> Sends with send, waits on the event (with a timeout), receives; function: what RdRcvAll reports. </summary>
        private static RdReadAns[] SendWaitReceive(Func<RdbhAsynchronous, RdReadAns[]> send, out RdFunction function)
        {
            function = new RdFunction();
            using (EventWaitHandle hEvent = new EventWaitHandle(false, EventResetMode.AutoReset))
            {
                using (RdbhAsynchronous rdbh = new RdbhAsynchronous("", 0, hEvent))
                {
                    RdReadAns[] ans = send(rdbh);
                    // The five-second timeout makes a missing signal fail the test instead of
                    // hanging it.
                    Assert.True(hEvent.WaitOne(TimeSpan.FromSeconds(5)));
                    Assert.Equal(0ul, rdbh.RdRcvAll(ref function));
                    return ans;
                }
            }
        }

        private static object[] Values(RdReadAns[] ans)
        {
            // Projects each answer to a tuple of these four fields, so two answer arrays compare
            // field by field.
            return ans.Select(a => (object)(a.Rd, a.Rtncode, a.Type, a.Size)).ToArray();
        }

        [Fact]
        public void SendWaitOnTheEventAndReceiveReadsWhatRdWaitReadReads()
        {
            RdFunction function;
            RdReadAns[] ans = SendWaitReceive(rdbh =>
            {
                RdReadAns[] a;
                Assert.Equal(0ul, rdbh.RdSndRead(0, 1, ReadReq, out a));
                return a;
            }, out function);
            RdReadAns[] waited;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitRead(0, 1, ReadReq, out waited));
            }
            Assert.Equal(80.5, ans[0].Rd);
            Assert.Equal(0.3f, ans[1].Rd);
            Assert.Equal(Values(waited), Values(ans));
            // One plain read was sent, so its slot counts 1 with no error, while the unit-read
            // slot stays 0.
            Assert.Equal(1, function.Para[Read]);
            Assert.Equal(0ul, function.ErrCode[Read]);
            Assert.Equal(0, function.Para[UnitRead]);
        }

        [Fact]
        public void SendUnitReadReportsItsOwnKind()
        {
            RdFunction function;
            RdReadAns[] ans = SendWaitReceive(rdbh =>
            {
                RdReadAns[] a;
                Assert.Equal(0ul, rdbh.RdSndUnitRead(0, new[] { new RdUnitReadReq { PlantName = "PLANT1", UnitName = "REACTOR1", CommonName = "FORMULA", ItemName = "TEMP" } }, out a));
                return a;
            }, out function);
            Assert.Equal(80.5, ans[0].Rd);
            Assert.Equal(1, function.Para[UnitRead]);
            Assert.Equal(0, function.Para[Read]);
        }

        [Fact]
        public void AMissingBatchGivesThatRecordItsCodeAndAMissingGroupTheRequestItsCode()
        {
            RdFunction function;
            RdReadAns[] ans = SendWaitReceive(rdbh =>
            {
                RdReadAns[] a;
                // A bad batch ID in the first record fails only that record; the second record
                // still reads normally.
                Assert.Equal(0ul, rdbh.RdSndRead(0, 1, new[] { new RdReadReq { BatchID = "BATCH-999", CommonName = "FORMULA", ItemName = "TEMP" }, ReadReq[0] }, out a));
                return a;
            }, out function);
            // Rtncode is compared with the detail code only, the low 16 bits of the full error
            // code.
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistBatchID & 0xFFFF, ans[0].Rtncode);
            Assert.Equal(80.5, ans[1].Rd);
            SendWaitReceive(rdbh =>
            {
                RdReadAns[] a;
                // Group 16 is not in the project, so the whole request fails; the error shows up
                // in ErrCode, not in a record.
                Assert.Equal(0ul, rdbh.RdSndRead(0, 16, ReadReq, out a));
                return a;
            }, out function);
            Assert.Equal(1, function.Para[Read]);
            Assert.Equal(RDBHErrorCode.RdbhErrNotExistRcpGroup & 0xFFFF, function.ErrCode[Read]);
        }

        [Fact]
        public void RdClearDropsWhatIsPending()
        {
            RdReadAns[] ans;
            RdFunction function = new RdFunction();
            using (EventWaitHandle hEvent = new EventWaitHandle(false, EventResetMode.AutoReset))
            {
                using (RdbhAsynchronous rdbh = new RdbhAsynchronous("", 0, hEvent))
                {
                    Assert.Equal(0ul, rdbh.RdSndRead(0, 1, ReadReq, out ans));
                    // RdClear runs before any wait on the event; RdRcvAll after it still returns 0
                    // but reports nothing.
                    Assert.Equal(0ul, rdbh.RdClear());
                    Assert.Equal(0ul, rdbh.RdRcvAll(ref function));
                }
            }
            Assert.All(function.Para, p => Assert.Equal(0, p));
            // The answer array was never filled, so its first record still has type 0.
            Assert.Equal(0, ans[0].Type);
        }
    }
}
