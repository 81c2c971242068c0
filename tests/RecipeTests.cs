/*
 * Checks the recipe catalogue for group 1. RdWaitRcpName lists recipe names with comment, access
 * level, code and sub-group, RdWaitRcpInf reads one recipe's header, and RdWaitRcpDesc reads its
 * description lines. The name list is paged by an offset and a maximum count, and a kind argument
 * chooses what is listed and is echoed back in okind. Unknown recipes and trains return codes with
 * empty arrays, and recipe number 0 throws.
 */
using System;
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> The recipe catalogue: RdWaitRcpName, RdWaitRcpInf, RdWaitRcpDesc. </summary>
    public class RecipeTests
    {
        /// <summary>
        /// Kind used together with a train name; with TRAIN1 it lists two recipes, with an empty
        /// train three.
        /// </summary>
        private const short Depend = (short)RdRcpDataType.Rd_RcpKindDepend;

        [Fact]
        public void RcpNameListsTheRecipesThatRunOnTheTrain()
        {
            RdRcpNameCmnt[] list;
            short okind;
            ushort max;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // After group 1 come train TRAIN1, the kind, offset 0 and at most 10 records.
                // okind echoes the kind, and max comes back as 20.
                Assert.Equal(0ul, rdbh.RdWaitRcpName(0, 1, "TRAIN1", Depend, 0, 10, out list, out okind, out max));
            }
            Assert.Equal(2, list.Length);
            Assert.Equal("PRODUCT-A", list[0].NameCmnt.RecipeName);
            Assert.Equal("Sugar syrup, standard batch", list[0].NameCmnt.RecipeComment);
            Assert.Equal(2, list[0].AccessLevel);
            Assert.Equal(101, list[0].Code);
            Assert.Equal(1, list[0].SubGrpID);
            Assert.Equal("PRODUCT-B", list[1].NameCmnt.RecipeName);
            Assert.Equal(Depend, okind);
            Assert.Equal(20, max);
        }

        [Fact]
        public void RcpNameStartsAtTheOffsetAndReadsAtMostNdt()
        {
            RdRcpNameCmnt[] list;
            short okind;
            ushort max;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // An empty train with the Name kind, offset 1 and limit 1 returns only the second
                // recipe, whose comment is empty.
                Assert.Equal(0ul, rdbh.RdWaitRcpName(0, 1, "", (short)RdRcpDataType.Rd_RcpKindName, 1, 1, out list, out okind, out max));
                Assert.Single(list);
                Assert.Equal("PRODUCT-B", list[0].NameCmnt.RecipeName);
                Assert.Equal("", list[0].NameCmnt.RecipeComment);
                Assert.Equal((short)RdRcpDataType.Rd_RcpKindName, okind);

                // Offset 2 skips two recipes and returns only PRODUCT-C although ten were allowed,
                // so this listing holds three recipes.
                Assert.Equal(0ul, rdbh.RdWaitRcpName(0, 1, "", Depend, 2, 10, out list, out okind, out max));
                Assert.Single(list);
                Assert.Equal("PRODUCT-C", list[0].NameCmnt.RecipeName);
                Assert.Equal(103, list[0].Code);
            }
        }

        [Fact]
        public void RcpInfReadsTheRecipeHeader()
        {
            RdRcpInfo[] info;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Group 1 and recipe 1 are given; the header comes back as a one-element array.
                Assert.Equal(0ul, rdbh.RdWaitRcpInf(0, 1, 1, out info));
            }
            RdRcpInfo i = Assert.Single(info);
            Assert.Equal("PRODUCT-A", i.RcpName);
            // The time fields are unsigned integers and are compared as raw numbers.
            Assert.Equal(1767225600u, i.CreateTime);
            Assert.Equal("Sugar syrup, standard batch", i.RcpComment);
            Assert.Equal("SYRUP-A", i.ProductName);
            Assert.Equal("1.2", i.Version);
            Assert.Equal(1769904000u, i.VersionDate);
            Assert.Equal("YAMADA", i.AuthorName);
            Assert.Equal("SATO", i.ApproverName);
            Assert.Equal(1770076800u, i.ApprovalDate);
            Assert.Equal("APPROVED", i.RcpStatus);
            Assert.Equal("kg", i.EngUnit);
            // Standard, maximum and minimum sizes are doubles, in the unit given by EngUnit.
            Assert.Equal(1000.0, i.RcpStdSize);
            Assert.Equal(1500.0, i.RcpMaxSize);
            Assert.Equal(500.0, i.RcpMinSize);
        }

        [Fact]
        public void RcpDescReadsTheDescriptionLinesFromTheOffset()
        {
            RdRcpDesc[] desc;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // The recipe is selected by number, and offset 1 skips the first description line;
                // the remaining two come back in order.
                Assert.Equal(0ul, rdbh.RdWaitRcpDesc(0, 1, new RdRcpKind(1, (short)RdRcpDataType.Rd_RcpKindRcpNo), 1, out desc));
            }
            Assert.Equal(2, desc.Length);
            Assert.Equal("砂糖を溶かして 80 度に加熱する", desc[0].RcpDescription);
            Assert.Equal("Cool and transfer to TANK1.", desc[1].RcpDescription);
        }

        [Fact]
        public void ARecipeOrTrainTheGroupLacksGivesItsCodeAndARecipeNumberBelowOneThrows()
        {
            RdRcpInfo[] info;
            RdRcpDesc[] desc;
            RdRcpNameCmnt[] list;
            short okind;
            ushort max;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Recipe 9 passes the range check but is absent, so the call returns
                // RdbhErrInvalidRcpNo with an empty array.
                Assert.Equal(RDBHErrorCode.RdbhErrInvalidRcpNo, rdbh.RdWaitRcpInf(0, 1, 9, out info));
                Assert.Empty(info);
                Assert.Equal(RDBHErrorCode.RdbhErrInvalidRcpNo, rdbh.RdWaitRcpDesc(0, 1, new RdRcpKind(9, (short)RdRcpDataType.Rd_RcpKindRcpNo), 0, out desc));
                Assert.Empty(desc);
                // An unknown train fails the name listing with RdbhErrInvalidTrain.
                Assert.Equal(RDBHErrorCode.RdbhErrInvalidTrain, rdbh.RdWaitRcpName(0, 1, "TRAIN9", Depend, 0, 10, out list, out okind, out max));
                // Recipe 0 is below the valid range and throws before any lookup; the message
                // begins with a fixed prefix.
                ArgumentOutOfRangeException ex = Assert.Throws<ArgumentOutOfRangeException>(() => rdbh.RdWaitRcpInf(0, 1, 0, out info));
                Assert.StartsWith("RDBH : Value of Recipe No. is out of valid range.", ex.Message);
            }
        }
    }
}
