/*
 * Checks the group-level reads against fixture data for group 1. These cover group records with
 * and without flag definitions, each group's comment and servers, and sub-group nodes read from an
 * offset. Each test opens a session in a using block and runs most assertions after it is
 * disposed. A second read in the same session is compared with == to show that separate reads give
 * records that compare equal by value. Group 16 is accepted as a group number but is absent, so
 * the calls return RdbhErrNotExistRcpGroup with empty arrays instead of throwing.
 */
using System;
using Xunit;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Tests
{
    /// <summary> Group information (group records, flag definitions, group comments, sub-group nodes). </summary>
    public class GroupTests
    {
        [Fact]
        public void ReadsTheGroupsRecord()
        {
            RdGroupInfo[] info, again;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // The first argument is 0 in every call here and group 1 is requested; success is
                // a zero code, compared as 0ul.
                Assert.Equal(0ul, rdbh.RdWaitGrpInfo(0, 1, out info));
                // Read again without checking the code, only so the == assertion below can compare
                // two independently read records.
                rdbh.RdWaitGrpInfo(0, 1, out again);
            }
            RdGroupInfo g = Assert.Single(info);
            Assert.True(g == again[0]);
            Assert.Equal((short)1, g.GroupNo);
            Assert.Equal((short)20, g.MaxRcpNo);
            Assert.Equal((byte)1, g.Id);
            Assert.Equal("反応グループ 1", g.GroupComment);
            Assert.Equal((byte)14, g.CommentLength);
            Assert.Equal((ushort)2, g.BatchIDTypeKeep);
            // The seven flag words are collected into one array so a single assertion checks them
            // in this fixed order.
            Assert.Equal(new uint[] { 15, 7, 3, 31, 63, 1, 2 }, new[] { g.ProductOverview, g.ProductControl, g.RecipeDataSet, g.ProductCondition, g.UnitRcpCondition, g.ServerChange, g.HalfPanel });
        }

        [Fact]
        public void ReadsTheGroupsRecordWithItsFlagDefinitions()
        {
            RdGroupInfo2[] info, again;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitGroupInfo2(0, 1, out info));
                rdbh.RdWaitGroupInfo2(0, 1, out again);
            }
            RdGroupInfo2 g = Assert.Single(info);
            Assert.True(g == again[0]);
            // Two separately built RdFlagDef values with the same colour and description must
            // compare equal with ==.
            Assert.True(new RdFlagDef("RED", "Normal end") == new RdFlagDef("RED", "Normal end"));
            Assert.Equal("反応グループ 1", g.GroupComment);
            Assert.Equal(2u, g.HalfPanel);
            // FlagDefinitions has Constants.MaxNoOfFlags entries even when fewer flags are
            // defined; an undefined slot reads back with an empty colour, as index 2 shows.
            Assert.Equal(Constants.MaxNoOfFlags, g.FlagDefinitions.Length);
            Assert.Equal("RED", g.FlagDefinitions[0].Flagcolor);
            Assert.Equal("Normal end", g.FlagDefinitions[1].FlagDescription);
            Assert.Equal(string.Empty, g.FlagDefinitions[2].Flagcolor);
        }

        [Fact]
        public void ReadsEachGroupsCommentAndServersUpToTheRequestedCount()
        {
            RdRcpGrpNoComment[] groups, again;
            // ndt is in and out: on entry it caps how many records to read (16), and on return it
            // holds how many were read, 2 for the two groups in the fixture.
            int ndt = 16;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                Assert.Equal(0ul, rdbh.RdWaitRcpGroupComment(0, ref ndt, out groups));
                Assert.Equal(2, ndt);
                rdbh.RdWaitRcpGroupComment(0, ref ndt, out again);
                Assert.True(groups[1] == again[1]);
                Assert.Equal(new short[] { 1, 2 }, Array.ConvertAll(groups, g => g.GroupNo));
                Assert.Equal("Utility group", groups[1].GroupComment);
                Assert.Equal("HIS0164", groups[0].ServerName1);
                Assert.Equal("FCS0102", groups[1].ServerName2);
                // Lowering the cap to 1 truncates the result to the first group, group 1, and ndt
                // reports 1.
                ndt = 1;
                Assert.Equal(0ul, rdbh.RdWaitRcpGroupComment(0, ref ndt, out groups));
            }
            Assert.Equal(1, ndt);
            Assert.Equal((short)1, Assert.Single(groups).GroupNo);
        }

        [Fact]
        public void ReadsSubGroupNodesFromTheOffset()
        {
            RdSubGrpNode[] nodes;
            int readCount = 5;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // After group 1 come offset 1 and a limit of 5. readCount also enters as 5 and
                // returns 2, so the result holds the nodes with SubGroupID 2 and 3 and stops at
                // the end of the list.
                Assert.Equal(0ul, rdbh.RdWaitSubGrpNode(0, 1, 1, 5, ref readCount, out nodes));
            }
            Assert.Equal(2, readCount);
            Assert.Equal(new ushort[] { 2, 3 }, Array.ConvertAll(nodes, n => n.SubGroupID));
            Assert.Equal("液体 LIQUID", nodes[0].SubGrpName);
            Assert.Equal((ushort)1, nodes[1].ParentSubGroupID);
        }

        [Fact]
        public void AnOffsetPastTheLastNodeReadsNone()
        {
            RdSubGrpNode[] nodes;
            int readCount = 5;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Offset 3 lies past the last node. The call still succeeds, readCount drops to 0
                // and nodes is an empty array rather than null.
                Assert.Equal(0ul, rdbh.RdWaitSubGrpNode(0, 1, 3, 5, ref readCount, out nodes));
            }
            Assert.Equal(0, readCount);
            Assert.Empty(nodes);
        }

        [Fact]
        public void AGroupTheProjectLacksFailsTheCall()
        {
            RdGroupInfo[] info;
            RdGroupInfo2[] info2;
            RdSubGrpNode[] nodes;
            int readCount = 5;
            using (RdbhSyncronization rdbh = new RdbhSyncronization())
            {
                // Group 16 passes the range check but the project lacks it, so each call returns a
                // code; groups 0 and 17 throw, as ReadTests shows.
                Assert.Equal(RDBHErrorCode.RdbhErrNotExistRcpGroup, rdbh.RdWaitGrpInfo(0, 16, out info));
                Assert.Equal(RDBHErrorCode.RdbhErrNotExistRcpGroup, rdbh.RdWaitGroupInfo2(0, 16, out info2));
                Assert.Equal(RDBHErrorCode.RdbhErrNotExistRcpGroup, rdbh.RdWaitSubGrpNode(0, 16, 0, 5, ref readCount, out nodes));
            }
            Assert.Empty(info);
            Assert.Empty(info2);
            Assert.Empty(nodes);
            // On this failure readCount keeps its input value 5 instead of being reset.
            Assert.Equal(5, readCount);
        }
    }
}
