// Stand-in (stubs/Rdbh): the native RDBH library's group reads (group records with their flag definitions,
// the project's group comments, sub-group nodes), computed from the project data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

/// <summary> A group's record, comment, servers, flag definitions and sub-group tree. </summary>
internal sealed partial class RdbhGroup
{
    public string Comment { get; set; } = string.Empty;
    /// <summary> The type of ID and of batch ID. </summary>
    public byte IdType { get; set; }
    public ushort BatchIDTypeKeep { get; set; }
    /// <summary> Permission words. </summary>
    public uint ProductOverview { get; set; }
    public uint ProductControl { get; set; }
    public uint RecipeDataSet { get; set; }
    public uint ProductCondition { get; set; }
    public uint UnitRcpCondition { get; set; }
    public uint ServerChange { get; set; }
    public uint HalfPanel { get; set; }
    /// <summary> The servers that generate the group's display data (local node name, $HOSTNAME3). </summary>
    public string ServerName1 { get; set; }
    public string ServerName2 { get; set; }
    public List<RdbhFlag> Flags { get; set; } = new List<RdbhFlag>();
    /// <summary> Sub-group nodes in the order they are read. </summary>
    public List<RdbhSubGroup> SubGroups { get; set; } = new List<RdbhSubGroup>();
}

/// <summary> A flag definition of a group. </summary>
internal sealed class RdbhFlag
{
    public string Color { get; set; }
    public string Description { get; set; }
}

/// <summary> A node of a group's sub-group tree, linked to its parent by ID. </summary>
internal sealed class RdbhSubGroup
{
    public ushort ID { get; set; }
    public string Name { get; set; }
    public ushort ParentID { get; set; }
}

internal static unsafe partial class NativeMethods
{
    /// <summary> Reads the group's record. </summary>
    public static uint RdWaitGrpInfo(_Rdbh* rdbh, byte accessNo, short groupNo, void* grpInfo)
    {
        lock (Sync)
        {
            RdbhGroup group;
            ushort code = FindGroup(rdbh, groupNo, out group);
            if (code != 0)
            {
                return Result(code);
            }
            Put(grpInfo, 0, GroupInfo(group));
            return Result(0);
        }
    }

    /// <summary> Reads the group's record with its flag definitions (at most Constants.MaxNoOfFlags, the rest empty). </summary>
    public static uint RdWaitGroupInfo2(_Rdbh* rdbh, byte accessNo, short groupNo, void* grpInfo2)
    {
        lock (Sync)
        {
            RdbhGroup group;
            ushort code = FindGroup(rdbh, groupNo, out group);
            if (code != 0)
            {
                return Result(code);
            }
            // An RdGroupInfo2 record begins with the fields of an RdGroupInfo record; the flag definitions follow.
            Put(grpInfo2, 0, GroupInfo(group));
            byte* flagDef = (byte*)grpInfo2 + (int)Marshal.OffsetOf<RdGroupInfo2>("flagDef");
            List<RdbhFlag> flags = group.Flags.Take(Constants.MaxNoOfFlags).ToList();
            for (int i = 0; i < flags.Count; i++)
            {
                Put(flagDef, i, new RdFlagDef(flags[i].Color, flags[i].Description));
            }
            return Result(0);
        }
    }

    /// <summary> Reads the number, comment and server names of each group of the project, at most *ndt; *ndt becomes the count. </summary>
    public static uint RdWaitRcpGroupComment(_Rdbh* rdbh, byte accessNo, int* ndt, void* grpNoComment)
    {
        lock (Sync)
        {
            RdbhSession session = FindSession(rdbh);
            if (session == null)
            {
                return Result((ushort)RDBHErrorCode.RdbhErrReqPara);
            }
            List<RdbhGroup> groups = session.Project.Groups.Take(*ndt).ToList();
            for (int i = 0; i < groups.Count; i++)
            {
                Put(grpNoComment, i, new RdRcpGrpNoComment { GroupNo = groups[i].GroupNo, GroupComment = groups[i].Comment, ServerName1 = groups[i].ServerName1, ServerName2 = groups[i].ServerName2 });
            }
            *ndt = groups.Count;
            return Result(0);
        }
    }

    /// <summary> Reads the group's sub-group nodes from offset, at most ndt; *readCount becomes the count (0 past the last node). </summary>
    public static uint RdWaitSubGrpNode(_Rdbh* rdbh, byte accessNo, short groupNo, short offset, short ndt, int* readCount, _RdSubGrpNode* nodes)
    {
        lock (Sync)
        {
            RdbhGroup group;
            ushort code = FindGroup(rdbh, groupNo, out group);
            if (code != 0)
            {
                return Result(code);
            }
            List<RdbhSubGroup> read = group.SubGroups.Skip(offset).Take(ndt).ToList();
            for (int i = 0; i < read.Count; i++)
            {
                nodes[i].subGrpID = read[i].ID;
                SetText(nodes[i].subGrpName, _RdSubGrpNode.NameSize, read[i].Name);
                nodes[i].parentSubGrpID = read[i].ParentID;
            }
            *readCount = read.Count;
            return Result(0);
        }
    }

    /// <summary> The group's record; the comment length is that of the comment in the data code page (at most its 32-byte field). </summary>
    private static RdGroupInfo GroupInfo(RdbhGroup group)
    {
        return new RdGroupInfo
        {
            GroupNo = group.GroupNo,
            MaxRcpNo = group.MaxRcpNo,
            Id = group.IdType,
            CommentLength = (byte)Math.Min(32, Encoding.GetEncoding("Shift_JIS").GetByteCount(group.Comment)),
            BatchIDTypeKeep = group.BatchIDTypeKeep,
            GroupComment = group.Comment,
            ProductOverview = group.ProductOverview,
            ProductControl = group.ProductControl,
            RecipeDataSet = group.RecipeDataSet,
            ProductCondition = group.ProductCondition,
            UnitRcpCondition = group.UnitRcpCondition,
            ServerChange = group.ServerChange,
            HalfPanel = group.HalfPanel,
        };
    }
}
