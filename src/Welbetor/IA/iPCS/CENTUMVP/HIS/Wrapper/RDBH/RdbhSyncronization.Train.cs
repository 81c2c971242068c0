/*
 * Reads name lists for one recipe: train names, the path names of a train, and unit names either
 * for a train and unit recipe or for a path. Every method takes the requested record count by ref,
 * allocates that many records and passes a local copy of the count for the native call to
 * overwrite. It writes the actual count back to the caller only after the call succeeds. On a
 * nonzero native result the caller's count is unchanged, the out array is empty and getErrorCode
 * is returned. Strings are pinned and passed as UTF-16 pointers. Path names use a typed native
 * record converted field by field, while the others go through RdbhCommon.ToStructures.
 */
using System;
using System.Runtime.InteropServices;
using msclr.interop;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// トレイン名情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="recipeNo">レシピ番号</param>
        /// <param name="ndt">要求 / 実際のレコード数</param>
        /// <param name="rdTrainName">読み出し要求情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitTrainInfo(byte accessNo, short groupNo, short recipeNo, ref int ndt, out RdTrainName[] rdTrainName)
        {
            validateRecipeGroupNo(groupNo, "RdWaitTrainInfo");
            // Recipe numbers below 1 fail with the invalid-recipe-number code.
            validateRange(recipeNo >= 1, "recipeNo", Resource.ArgumentOutOfRangeException_RDBHRcpNoOutOfRange, RDBHErrorCode.RdbhErrInvalidRcpNo, "RdWaitTrainInfo");
            _Rdbh* rdbh = this.Rdbh;
            rdTrainName = new RdTrainName[0];
            using (marshal_context context = new marshal_context())
            {
                byte* ans = context.NewArray<byte>(ndt * Marshal.SizeOf<RdTrainName>());
                // count is a copy of ndt, so ndt changes only on success. With ndt of 10 and 4
                // train records returned, ndt becomes 4 and the array has 4 entries.
                int count = ndt;
                if (NativeMethods.RdWaitTrainInfo(rdbh, accessNo, groupNo, recipeNo, &count, ans) != 0)
                {
                    return getErrorCode("RdWaitTrainInfo");
                }
                ndt = count;
                rdTrainName = RdbhCommon.ToStructures<RdTrainName>(ans, count);
            }
            return 0;
        }

        /// <summary>
        /// パス名情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="trainName">トレイン名</param>
        /// <param name="recipeNo">レシピ番号</param>
        /// <param name="listNum">要求 / 実際のレコード数</param>
        /// <param name="rdPathName">読み出し結果情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitPathInfo(byte accessNo, short groupNo, string trainName, short recipeNo, ref int listNum, out RdPathName[] rdPathName)
        {
            validateRecipeGroupNo(groupNo, "RdWaitPathInfo");
            validateRange(recipeNo >= 1, "recipeNo", Resource.ArgumentOutOfRangeException_RDBHRcpNoOutOfRange, RDBHErrorCode.RdbhErrInvalidRcpNo, "RdWaitPathInfo");
            _Rdbh* rdbh = this.Rdbh;
            rdPathName = new RdPathName[0];
            using (marshal_context context = new marshal_context())
            {
                // Records use the native _RdPathName layout, so each name and comment is converted
                // with its declared size constant instead of by ToStructures.
                _RdPathName* ans = context.NewArray<_RdPathName>(listNum);
                int count = listNum;
                fixed (char* train = trainName)
                {
                    if (NativeMethods.RdWaitPathInfo(rdbh, accessNo, groupNo, train, recipeNo, &count, ans) != 0)
                    {
                        return getErrorCode("RdWaitPathInfo");
                    }
                }
                // listNum is updated only here, after success, to the count the native call
                // reported.
                listNum = count;
                rdPathName = new RdPathName[count];
                for (int i = 0; i < count; i++)
                {
                    rdPathName[i].PathName = RdbhCommon.ToText(ans[i].pathName, _RdPathName.PathNameSize);
                    rdPathName[i].PathComment = RdbhCommon.ToText(ans[i].pathComment, _RdPathName.PathCommentSize);
                }
            }
            return 0;
        }

        /// <summary>
        /// 2重化ユニットメニュー情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rcpKind">読出情報</param>
        /// <param name="trainName">トレイン名</param>
        /// <param name="unitRcpNo">ユニットレシピNo</param>
        /// <param name="ndt">要求 / 実際のリード対象レコード数</param>
        /// <param name="unitName">ユニットメニュー情報名</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitUnitMenu2(byte accessNo, short groupNo, RdRcpKind rcpKind, string trainName, short unitRcpNo, ref int ndt, out RdUnitName[] unitName)
        {
            validateRecipeGroupNo(groupNo, "RdWaitUnitMenu2");
            // Unit recipe numbers below 1 fail with the invalid-unit-recipe-number code.
            validateRange(unitRcpNo >= 1, "unitRcpNo", Resource.ArgumentOutOfRangeException_RDBHUnitRcpNoOutOfRange, RDBHErrorCode.RdbhErrInvalidUnitRcpNo, "RdWaitUnitMenu2");
            _Rdbh* rdbh = this.Rdbh;
            unitName = new RdUnitName[0];
            using (marshal_context context = new marshal_context())
            {
                // The recipe kind is marshalled into its native form from a local copy before the
                // call.
                RdRcpKind k = rcpKind;
                _RdRcpKind* kind = context.MarshalRdRcpKind(&k);
                // The buffer is sized from the managed RdUnitName record, the same record
                // RdWaitUnitName returns, so both readers depend on its layout matching the native
                // data.
                byte* ans = context.NewArray<byte>(ndt * Marshal.SizeOf<RdUnitName>());
                int count = ndt;
                fixed (char* train = trainName)
                {
                    if (NativeMethods.RdWaitUnitMenu2(rdbh, accessNo, groupNo, kind, train, unitRcpNo, &count, ans) != 0)
                    {
                        return getErrorCode("RdWaitUnitMenu2");
                    }
                }
                ndt = count;
                unitName = RdbhCommon.ToStructures<RdUnitName>(ans, count);
            }
            return 0;
        }

        /// <summary>
        /// ビュー操作用のユニット名一覧リストをを読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNumber">グループ番号</param>
        /// <param name="trainName">トレイン名称</param>
        /// <param name="recipeNumber">レシピ番号</param>
        /// <param name="pathName">パス名称</param>
        /// <param name="ndt">読出ユニット名情報数/読出ユニット名情報リスト数</param>
        /// <param name="rdUnitName">ユニット名情報リスト</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitUnitName(byte accessNo, short groupNumber, string trainName, short recipeNumber, string pathName, ref int ndt, out RdUnitName[] rdUnitName)
        {
            validateRecipeGroupNo(groupNumber, "RdWaitUnitName");
            // The recipe number is checked here, while trainName and pathName are passed on
            // without any check.
            validateRange(recipeNumber >= 1, "recipeNumber", Resource.ArgumentOutOfRangeException_RDBHRcpNoOutOfRange, RDBHErrorCode.RdbhErrInvalidRcpNo, "RdWaitUnitName");
            _Rdbh* rdbh = this.Rdbh;
            rdUnitName = new RdUnitName[0];
            using (marshal_context context = new marshal_context())
            {
                byte* ans = context.NewArray<byte>(ndt * Marshal.SizeOf<RdUnitName>());
                int count = ndt;
                // Both strings are pinned in one fixed statement, and either one being null yields
                // a null pointer for that argument.
                fixed (char* train = trainName, path = pathName)
                {
                    if (NativeMethods.RdWaitUnitName(rdbh, accessNo, groupNumber, train, recipeNumber, path, &count, ans) != 0)
                    {
                        return getErrorCode("RdWaitUnitName");
                    }
                }
                // The caller's ndt takes the returned count only on this success path, matching
                // the other readers in this file.
                ndt = count;
                rdUnitName = RdbhCommon.ToStructures<RdUnitName>(ans, count);
            }
            return 0;
        }
    }
}
