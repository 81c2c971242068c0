/*
 * Reads step lists through the synchronous wrapper for a unit recipe, an operation and a phase,
 * and reads a batch's SFC step display as raw bytes. Each list reader takes the requested maximum
 * by ref and leaves the number actually read in it. Step records compare by value with ==, which
 * the tests use to show that repeated reads agree. The recipe is named through RdRcpKind, either
 * by recipe number or by batch ID. Out-of-range arguments throw before any read, while an
 * operation number at the upper bound reaches the read and comes back as an error code.
 */
using System;
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> The steps of a unit recipe, an operation and a phase, and the batch's SFC step display. </summary>
    public class StepTests
    {
        /// <summary>
        /// Selects recipe 1 by number; the kind argument marks it as a recipe number, unlike the
        /// batch-ID form used further down.
        /// </summary>
        private static readonly RdRcpKind Recipe1 = new RdRcpKind(1, (short)RdRcpDataType.Rd_RcpKindRcpNo);

        [Fact]
        public void ReadsTheUnitRecipesStepsAtMostNdt()
        {
            RdUnitStepInfo[] steps;
            // ndt asks for up to 8 steps; after the call it holds 3, the number of steps this unit
            // recipe has.
            int ndt = 8;
            // two caps the batch-ID read, so only the first two steps come back and the count
            // stays 2.
            int two = 2;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitUnitStepInfo(0, 1, Recipe1, 1, ref ndt, out steps));
                Assert.Equal(3, ndt);
                Assert.Equal("原料仕込み CHARGE", steps[0].StepComment);
                Assert.Equal(3, steps[2].StepNo);
                Assert.Equal(1, steps[2].StepAtr);
                Assert.Equal(1, steps[2].UnitRcpNo);
                // first is kept because steps is reassigned by the next call.
                RdUnitStepInfo first = steps[0];
                Assert.Equal(0ul, rdbh.RdWaitUnitStepInfo(0, 1, new RdRcpKind("BATCH-001", (short)RdRcpDataType.Rd_RcpKindBatchId), 1, ref two, out steps));
                // Equality with the batch-ID read's first step shows that both ways of selecting
                // the recipe reach the same unit recipe.
                Assert.True(first == steps[0]);
            }
            // These asserts run after the session is disposed, showing that the returned array and
            // count stay usable without an open session.
            Assert.Equal(2, two);
            Assert.Equal("加熱 HEAT", steps[1].StepComment);
        }

        [Fact]
        public void ReadsAnOperationsSteps()
        {
            RdOperationStepInfo[] steps, again;
            int listNum = 8, againNum = 8;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitOperationStepInfo(0, 1, Recipe1, 1, 1, ref listNum, out steps));
                // A second read into separate variables gives a record to compare by value with
                // the first.
                rdbh.RdWaitOperationStepInfo(0, 1, Recipe1, 1, 1, ref againNum, out again);
            }
            Assert.True(steps[1] == again[1]);
            // listNum drops from 8 to the 2 steps the operation has.
            Assert.Equal(2, listNum);
            Assert.Equal("B液投入", steps[1].StepComment);
            Assert.Equal(2, steps[1].StepNo);
            Assert.Equal(2, steps[1].StepAtr);
            Assert.Equal(1, steps[1].OperationNo);
            Assert.Equal("CHARGE", steps[1].OperationName);
            Assert.Equal(1, steps[1].OperationIndex);
        }

        [Fact]
        public void ReadsAPhasesSteps()
        {
            RdPhaseStepInfo[] steps, again;
            int listNum = 8, againNum = 8;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitPhaseStepInfo(0, 1, Recipe1, 1, 1, 1, ref listNum, out steps));
                rdbh.RdWaitPhaseStepInfo(0, 1, Recipe1, 1, 1, 1, ref againNum, out again);
            }
            Assert.True(steps[1] == again[1]);
            Assert.Equal(2, listNum);
            Assert.Equal("流量到達", steps[1].StepComment);
            Assert.Equal("FEED-A", steps[1].OperationName);
            Assert.Equal(3, steps[1].OperationAttr);
        }

        [Fact]
        public void ReadsTheBatchsSfcDisplayOfAUnitRecipeAndOfAnOperationFromTheOffset()
        {
            int size;
            byte[] unit;
            byte[] operation;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Offset 0 with no operation number reads the unit recipe's whole display, and
                // size comes back as 6.
                Assert.Equal(0ul, rdbh.RdWaitSfcDsp(0, 1, "BATCH-001", 1, 0, out size, out unit));
                Assert.Equal(6, size);
                // Offset 2 with operation 1 returns 2 bytes, {2, 0}, which match the unit
                // display's bytes from offset 2.
                Assert.Equal(0ul, rdbh.RdWaitSfcDsp(0, 1, "BATCH-001", 1, 2, out size, out operation, 1));
            }
            Assert.Equal(new byte[] { 1, 0, 2, 0, 3, 0 }, unit);
            Assert.Equal(2, size);
            Assert.Equal(new byte[] { 2, 0 }, operation);
        }

        [Fact]
        public void OperationNumberIsCheckedForOneToMaxNoOperationsSupported()
        {
            RdOperationStepInfo[] operationSteps;
            RdPhaseStepInfo[] phaseSteps;
            int listNum = 8;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Operation 0 lies below the valid range of 1 to MaxNoOperationsSupported and
                // throws before any read.
                ArgumentOutOfRangeException ex = Assert.Throws<ArgumentOutOfRangeException>(() => rdbh.RdWaitOperationStepInfo(0, 1, Recipe1, 1, 0, ref listNum, out operationSteps));
                Assert.StartsWith("RDBH : Value of Operation No. is out of valid range.", ex.Message);
                // MaxNoOperationsSupported + 1 lies just above the range, so the phase reader
                // throws as well.
                Assert.Throws<ArgumentOutOfRangeException>(() => rdbh.RdWaitPhaseStepInfo(0, 1, Recipe1, 1, Constants.MaxNoOperationsSupported + 1, 1, ref listNum, out phaseSteps));
                // The bound itself passes the check, so the read runs and returns RdbhErrReqPara
                // instead of throwing.
                Assert.Equal(RDBHErrorCode.RdbhErrReqPara, rdbh.RdWaitOperationStepInfo(0, 1, Recipe1, 1, Constants.MaxNoOperationsSupported, ref listNum, out operationSteps));
            }
        }

        [Fact]
        public void AnEmptyBatchIDIsRejected()
        {
            int size;
            byte[] dsp;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // An empty batch ID is rejected before the read, and the message is compared
                // exactly, including its trailing space.
                ArgumentException ex = Assert.Throws<ArgumentException>(() => rdbh.RdWaitSfcDsp(0, 1, "", 1, 0, out size, out dsp));
                Assert.Equal("Batch ID is either null or empty string. ", ex.Message);
            }
        }
    }
}
