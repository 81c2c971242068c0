/*
 * Reads the trains a recipe runs on, a train's paths, a path's units and the units a unit recipe
 * can use on a train, all through the synchronous wrapper. Each list call takes its requested
 * maximum by ref and leaves the count read in it. The name records compare by value with ==. A
 * train, path, recipe or unit recipe that is not found comes back as its own RDBH error code, not
 * as an exception, and the path and unit reads then return empty arrays. A recipe or unit recipe
 * number below one throws ArgumentOutOfRangeException before the read.
 */
using System;
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> Trains, paths and units of a recipe. </summary>
    public class TrainTests
    {
        private static readonly RdRcpKind Recipe1 = new RdRcpKind((short)1, (short)RdRcpDataType.Rd_RcpKindRcpNo);

        [Fact]
        public void TrainInfoListsTheTrainsTheRecipeRunsOn()
        {
            RdTrainName[] trains;
            // ndt of 10 is more than the single train returned, so the count shrinks to 1.
            int ndt = 10;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitTrainInfo(0, 1, 1, ref ndt, out trains));
            }
            Assert.Equal(1, ndt);
            RdTrainName train = Assert.Single(trains);
            Assert.Equal("TRAIN1", train.TrainName);
            Assert.Equal("Reaction line 1", train.TrainComment);
            // A freshly built record with the same name and comment compares equal with ==, so
            // equality goes by value, not by reference.
            Assert.True(train == new RdTrainName { TrainName = "TRAIN1", TrainComment = "Reaction line 1" });
        }

        [Fact]
        public void PathInfoListsTheTrainsPaths()
        {
            RdPathName[] paths;
            int listNum = 10;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitPathInfo(0, 1, "TRAIN1", 1, ref listNum, out paths));
            }
            Assert.Equal(2, listNum);
            // Paths come back in the order PATH1, PATH2, and the comments line up with them index
            // by index.
            Assert.Equal(new[] { "PATH1", "PATH2" }, Array.ConvertAll(paths, p => p.PathName));
            Assert.Equal(new[] { "Reactor and tank", "Reactor only" }, Array.ConvertAll(paths, p => p.PathComment));
        }

        [Fact]
        public void UnitNameListsThePathsUnits()
        {
            RdUnitName[] units;
            int ndt = 10;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitUnitName(0, 1, "TRAIN1", 1, "PATH1", ref ndt, out units));
            }
            Assert.Equal(2, ndt);
            // Joining plant and unit names checks both fields of every record, and their order, in
            // one assert.
            Assert.Equal(new[] { "PLANT1/REACTOR1", "PLANT1/TANK1" }, Array.ConvertAll(units, u => u.PlantName + "/" + u.UnitName));
            Assert.True(units[0] == new RdUnitName { PlantName = "PLANT1", UnitName = "REACTOR1" });
        }

        [Fact]
        public void UnitMenu2ListsTheTrainsUnitsTheUnitRecipeCanUseOnce()
        {
            RdUnitName[] units;
            int ndt = 10;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Unit recipe 1 on TRAIN1 gets only REACTOR1 from the menu, although PATH1 holds
                // two units.
                Assert.Equal(0ul, rdbh.RdWaitUnitMenu2(0, 1, Recipe1, "TRAIN1", 1, ref ndt, out units));
            }
            Assert.Equal(1, ndt);
            RdUnitName unit = Assert.Single(units);
            Assert.Equal("PLANT1", unit.PlantName);
            Assert.Equal("REACTOR1", unit.UnitName);
        }

        [Fact]
        public void ATrainPathRecipeOrUnitRecipeThatIsMissingGivesItsCode()
        {
            RdPathName[] paths;
            RdUnitName[] units;
            RdTrainName[] trains;
            int ndt = 10;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // TRAIN2 exists, but recipe 1 does not run on it.
                Assert.Equal(RDBHErrorCode.RdbhErrInvalidTrain, rdbh.RdWaitPathInfo(0, 1, "TRAIN2", 1, ref ndt, out paths));
                // A failed path read still returns an empty array rather than null.
                Assert.Empty(paths);
                // TRAIN9 does not exist at all, yet it gives the same code as a train that the
                // recipe does not use.
                Assert.Equal(RDBHErrorCode.RdbhErrInvalidTrain, rdbh.RdWaitUnitMenu2(0, 1, Recipe1, "TRAIN9", 1, ref ndt, out units));
                Assert.Equal(RDBHErrorCode.RdbhErrNotExistPath, rdbh.RdWaitUnitName(0, 1, "TRAIN1", 1, "PATH9", ref ndt, out units));
                Assert.Equal(RDBHErrorCode.RdbhErrInvalidRcpNo, rdbh.RdWaitTrainInfo(0, 1, 9, ref ndt, out trains));
                // Unit recipe 3 passes the below-one check, so the read runs and reports
                // RdbhErrInvalidUnitRcpNo instead of throwing.
                Assert.Equal(RDBHErrorCode.RdbhErrInvalidUnitRcpNo, rdbh.RdWaitUnitMenu2(0, 1, Recipe1, "TRAIN1", 3, ref ndt, out units));
                Assert.Empty(units);
            }
        }

        [Fact]
        public void NoMoreThanTheRequestedCountIsRead()
        {
            RdPathName[] paths;
            // listNum of 1 caps the read below TRAIN1's two paths, so only PATH1 comes back and
            // the count stays 1.
            int listNum = 1;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitPathInfo(0, 1, "TRAIN1", 1, ref listNum, out paths));
            }
            Assert.Equal(1, listNum);
            Assert.Equal("PATH1", Assert.Single(paths).PathName);
        }

        [Fact]
        public void ARecipeOrUnitRecipeNumberBelowOneThrows()
        {
            RdTrainName[] trains;
            RdUnitName[] units;
            int ndt = 10;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                ArgumentOutOfRangeException recipe = Assert.Throws<ArgumentOutOfRangeException>(() => rdbh.RdWaitTrainInfo(0, 1, 0, ref ndt, out trains));
                // StartsWith leaves room for any text the exception adds after the message, such
                // as the parameter name.
                Assert.StartsWith("RDBH : Value of Recipe No. is out of valid range.", recipe.Message);
                // Unit recipe 0 is rejected the same way before the read, whereas unit recipe 3 in
                // the previous test reached it.
                ArgumentOutOfRangeException unitRecipe = Assert.Throws<ArgumentOutOfRangeException>(() => rdbh.RdWaitUnitMenu2(0, 1, Recipe1, "TRAIN1", 0, ref ndt, out units));
                Assert.StartsWith("RDBH : Value of Unit Recipe No. is out of valid range.", unitRecipe.Message);
            }
        }
    }
}
