/*
 * Reads recipe-level data for a group: a page of recipe names and comments, the full header of one
 * recipe, and a page of group-recipe description lines. Each method validates the group number,
 * and the recipe number where one is given. It then allocates a typed native answer buffer in a
 * marshal_context and calls the native function. On success it builds managed records field by
 * field, turning fixed-length native character fields into strings with RdbhCommon.ToText and a
 * length such as 17 or 33. On a nonzero native result getErrorCode is returned and the out values
 * stay at their empty or zero defaults.
 */
using msclr.interop;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// レシピ情報及びコメントの読み出し
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="trainName">トレイン名</param>
        /// <param name="kind">読出情報</param>
        /// <param name="offset">読み出しオフセット</param>
        /// <param name="ndt">要求 / 実際の各ステーションリニアアドレスレコード数</param>
        /// <param name="rcpNameCmnt">レシピ情報及びコメント</param>
        /// <param name="okind">出力情報</param>
        /// <param name="rcpMaxNum">最大レシピ本数</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitRcpName(byte accessNo, short groupNo, string trainName, short kind, int offset, int ndt, out RdRcpNameCmnt[] rcpNameCmnt, out short okind, out ushort rcpMaxNum)
        {
            validateRecipeGroupNo(groupNo, "RdWaitRcpName");
            _Rdbh* rdbh = this.Rdbh;
            rcpNameCmnt = new RdRcpNameCmnt[0];
            // okind and rcpMaxNum are zeroed first because the native call writes into them only
            // through the pinned pointers below.
            okind = 0;
            rcpMaxNum = 0;
            using (marshal_context context = new marshal_context())
            {
                // ndt is the capacity of this buffer and, after the native call writes through
                // &ndt, the number of records returned. Because ndt is passed by value, the
                // updated count reaches the caller only as the length of rcpNameCmnt.
                _RdRcpNameCmnt* ans = context.NewArray<_RdRcpNameCmnt>(ndt);
                // The fixed statements pin the train name, so its characters can be passed as a
                // native string, and pin the out variables, so the native call writes okind and
                // rcpMaxNum straight into the caller's variables. A null trainName yields a null
                // pointer.
                fixed (char* train = trainName)
                fixed (short* outKind = &okind)
                fixed (ushort* maxNum = &rcpMaxNum)
                {
                    if (NativeMethods.RdWaitRcpName(rdbh, accessNo, groupNo, train, kind, offset, &ndt, ans, outKind, maxNum) != 0)
                    {
                        return getErrorCode("RdWaitRcpName");
                    }
                }
                // The array is sized from the count the native call returned, not from the
                // requested ndt.
                rcpNameCmnt = new RdRcpNameCmnt[ndt];
                for (int i = 0; i < ndt; i++)
                {
                    // Name and comment are read with lengths 17 and 33. The access level, code and
                    // sub-group ID are taken over as they stand.
                    rcpNameCmnt[i] = new RdRcpNameCmnt
                    {
                        NameCmnt = new RcpNameCmntData { RecipeName = RdbhCommon.ToText(ans[i].rcpName, 17), RecipeComment = RdbhCommon.ToText(ans[i].rcpComment, 33) },
                        AccessLevel = ans[i].accessLevel,
                        Code = ans[i].code,
                        SubGrpID = ans[i].subGrpID,
                    };
                }
            }
            return 0;
        }

        /// <summary>
        /// レシピ情報の取得
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpNo">レシピ番号(Flash Mem. によって制限されます）</param>
        /// <param name="rcpInfo">レシピ情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitRcpInf(byte accessNo, short groupNo, short rcpNo, out RdRcpInfo[] rcpInfo)
        {
            validateRecipeGroupNo(groupNo, "RdWaitRcpInf");
            // Recipe numbers below 1 fail with the invalid-recipe-number code before the native
            // call.
            validateRange(rcpNo >= 1, "rcpNo", Resource.ArgumentOutOfRangeException_RDBHRcpNoOutOfRange, RDBHErrorCode.RdbhErrInvalidRcpNo, "RdWaitRcpInf");
            _Rdbh* rdbh = this.Rdbh;
            rcpInfo = new RdRcpInfo[0];
            using (marshal_context context = new marshal_context())
            {
                // Only one record is requested, so a successful call always yields a one-element
                // array.
                _RdRcpInfo* ans = context.NewArray<_RdRcpInfo>(1);
                if (NativeMethods.RdWaitRcpInf(rdbh, accessNo, groupNo, rcpNo, ans) != 0)
                {
                    return getErrorCode("RdWaitRcpInf");
                }
                rcpInfo = new RdRcpInfo[]
                {
                    new RdRcpInfo
                    {
                        // Text fields are read with their field lengths: 17, 33 or the
                        // engineering-unit maximum. Date, time and size fields are assigned as the
                        // native record holds them.
                        RcpName = RdbhCommon.ToText(ans->rcpName, 17),
                        CreateTime = ans->createTime,
                        RcpComment = RdbhCommon.ToText(ans->rcpComment, 33),
                        ProductName = RdbhCommon.ToText(ans->productName, 17),
                        Version = RdbhCommon.ToText(ans->version, 17),
                        VersionDate = ans->versionDate,
                        AuthorName = RdbhCommon.ToText(ans->authorName, 17),
                        ApproverName = RdbhCommon.ToText(ans->approverName, 17),
                        ApprovalDate = ans->approvalDate,
                        RcpStatus = RdbhCommon.ToText(ans->rcpStatus, 17),
                        EngUnit = RdbhCommon.ToText(ans->engUnit, Constants.MaxEngUnitLength),
                        RcpStdSize = ans->rcpStdSize,
                        RcpMaxSize = ans->rcpMaxSize,
                        RcpMinSize = ans->rcpMinSize,
                    },
                };
            }
            return 0;
        }

        /// <summary>
        /// グループ管理レシピ記述情報の取得
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="kind">取得リストの識別子</param>
        /// <param name="offset">取得リストの取得開始位置</param>
        /// <param name="rcpDesc">グループ管理レシピ記述情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitRcpDesc(byte accessNo, short groupNo, RdRcpKind kind, int offset, out RdRcpDesc[] rcpDesc)
        {
            validateRecipeGroupNo(groupNo, "RdWaitRcpDesc");
            _Rdbh* rdbh = this.Rdbh;
            rcpDesc = new RdRcpDesc[0];
            using (marshal_context context = new marshal_context())
            {
                // The kind is copied into a local so its address can be given to MarshalRdRcpKind,
                // which returns the native form the call expects.
                RdRcpKind k = kind;
                _RdRcpKind* rcpKind = context.MarshalRdRcpKind(&k);
                // 記述は 1 回に _RdRcpDesc.ListNum 行まで
                int ndt = _RdRcpDesc.ListNum;
                // ndt starts at ListNum and the native call overwrites it with the number of rows
                // filled. The offset selects where in the list reading starts.
                _RdRcpDesc* ans = context.NewArray<_RdRcpDesc>(ndt);
                if (NativeMethods.RdWaitRcpDesc(rdbh, accessNo, groupNo, rcpKind, offset, &ndt, ans) != 0)
                {
                    return getErrorCode("RdWaitRcpDesc");
                }
                // Only RcpDescription is filled for each entry, each cut to 64 characters by
                // ToText.
                rcpDesc = new RdRcpDesc[ndt];
                for (int i = 0; i < ndt; i++)
                {
                    rcpDesc[i].RcpDescription = RdbhCommon.ToText(ans[i].rcpDescription, 64);
                }
            }
            return 0;
        }
    }
}
