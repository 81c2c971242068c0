// Stand-in (stubs/Rdbh): the native RDBH library's recipe catalogue: the group's recipes with their names and comments,
// a recipe's header and its description lines, computed from the project data.
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

/// <summary> What the recipe catalogue reads of a master recipe: its list entry, its header and its description. </summary>
internal sealed partial class RdbhRecipe
{
    public string Comment { get; set; }
    public byte AccessLevel { get; set; }
    public ushort Code { get; set; }
    public ushort SubGrpID { get; set; }
    public uint CreateTime { get; set; }
    public string Product { get; set; }
    public string Version { get; set; }
    public uint VersionDate { get; set; }
    public string Author { get; set; }
    public string Approver { get; set; }
    public uint ApprovalDate { get; set; }
    public string Status { get; set; }
    public string EngUnit { get; set; }
    public double StdSize { get; set; }
    public double MaxSize { get; set; }
    public double MinSize { get; set; }
    public List<string> Descriptions { get; set; } = new List<string>();
}

internal static unsafe partial class NativeMethods
{
    /// <summary>
    /// The group's recipes that run on the train (all for an empty name) from offset, at most *ndt: the name (unless kind
    /// asks for comments only), the comment (unless kind asks for names only), access level, code and sub-group ID.
    /// okind: what the records hold (names, comments, or Rd_RcpKindDepend for both); rcpMaxNum: the group's maximum recipe number.
    /// </summary>
    public static uint RdWaitRcpName(_Rdbh* rdbh, byte accessNo, short groupNo, char* trainName, short kind, int offset, int* ndt, _RdRcpNameCmnt* rcpNameCmnt, short* okind, ushort* rcpMaxNum)
    {
        lock (Sync)
        {
            RdbhGroup group;
            ushort code = FindGroup(rdbh, groupNo, out group);
            string train = new string(trainName);
            if (code == 0 && train.Length > 0 && !group.Trains.Any(t => t.Name == train))
            {
                code = (ushort)RDBHErrorCode.RdbhErrInvalidTrain;
            }
            if (code != 0)
            {
                return Result(code);
            }
            List<RdbhRecipe> recipes = group.Recipes.Where(r => train.Length == 0 || r.Trains.Contains(train)).Skip(offset).Take(*ndt).ToList();
            bool names = kind != (short)RdRcpDataType.Rd_RcpKindComment;
            bool comments = kind != (short)RdRcpDataType.Rd_RcpKindName;
            for (int i = 0; i < recipes.Count; i++)
            {
                SetText(rcpNameCmnt[i].rcpName, 17, names ? recipes[i].Name : null);
                SetText(rcpNameCmnt[i].rcpComment, 33, comments ? recipes[i].Comment : null);
                rcpNameCmnt[i].accessLevel = recipes[i].AccessLevel;
                rcpNameCmnt[i].code = recipes[i].Code;
                rcpNameCmnt[i].subGrpID = recipes[i].SubGrpID;
            }
            *ndt = recipes.Count;
            *okind = names && comments ? (short)RdRcpDataType.Rd_RcpKindDepend : kind;
            *rcpMaxNum = (ushort)group.MaxRcpNo;
            return Result(0);
        }
    }

    /// <summary> The header of the group's recipe rcpNo. </summary>
    public static uint RdWaitRcpInf(_Rdbh* rdbh, byte accessNo, short groupNo, short rcpNo, _RdRcpInfo* rcpInfo)
    {
        lock (Sync)
        {
            RdbhGroup group;
            RdbhRecipe recipe;
            ushort code = FindRecipe(rdbh, groupNo, rcpNo, out group, out recipe);
            if (code != 0)
            {
                return Result(code);
            }
            SetText(rcpInfo->rcpName, 17, recipe.Name);
            rcpInfo->createTime = recipe.CreateTime;
            SetText(rcpInfo->rcpComment, 33, recipe.Comment);
            SetText(rcpInfo->productName, 17, recipe.Product);
            SetText(rcpInfo->version, 17, recipe.Version);
            rcpInfo->versionDate = recipe.VersionDate;
            SetText(rcpInfo->authorName, 17, recipe.Author);
            SetText(rcpInfo->approverName, 17, recipe.Approver);
            rcpInfo->approvalDate = recipe.ApprovalDate;
            SetText(rcpInfo->rcpStatus, 17, recipe.Status);
            SetText(rcpInfo->engUnit, Constants.MaxEngUnitLength, recipe.EngUnit);
            rcpInfo->rcpStdSize = recipe.StdSize;
            rcpInfo->rcpMaxSize = recipe.MaxSize;
            rcpInfo->rcpMinSize = recipe.MinSize;
            return Result(0);
        }
    }

    /// <summary> The description lines of the recipe that kind names, from offset, at most *ndt. </summary>
    public static uint RdWaitRcpDesc(_Rdbh* rdbh, byte accessNo, short groupNo, _RdRcpKind* kind, int offset, int* ndt, _RdRcpDesc* rcpDesc)
    {
        lock (Sync)
        {
            RdbhRecipe recipe;
            ushort code = FindRecipe(rdbh, groupNo, kind, out recipe);
            if (code != 0)
            {
                return Result(code);
            }
            List<string> lines = recipe.Descriptions.Skip(offset).Take(*ndt).ToList();
            for (int i = 0; i < lines.Count; i++)
            {
                SetText(rcpDesc[i].rcpDescription, 64, lines[i]);
            }
            *ndt = lines.Count;
            return Result(0);
        }
    }
}
