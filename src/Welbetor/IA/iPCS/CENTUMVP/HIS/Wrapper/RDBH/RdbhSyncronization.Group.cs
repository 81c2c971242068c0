/*
 * Reads group information synchronously. Each method checks the group number where it takes one,
 * fetches the session, and sets its out array to empty, so a failure returns an empty array rather
 * than null. The native call writes into a buffer owned by a marshal context. The results are
 * converted to managed structs inside the using block, before disposing the context frees that
 * buffer. Count parameters passed by ref go in as a capacity and come back as the number actually
 * returned.
 */
using System.Runtime.InteropServices;
using msclr.interop;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// グループ情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdGroupInfo">グループ情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitGrpInfo(byte accessNo, short groupNo, out RdGroupInfo[] rdGroupInfo)
        {
            // The group number is checked before the session is touched.
            validateRecipeGroupNo(groupNo, "RdWaitGrpInfo");
            _Rdbh* rdbh = this.Rdbh;
            rdGroupInfo = new RdGroupInfo[0];
            using (marshal_context context = new marshal_context())
            {
                // The buffer holds exactly one RdGroupInfo, so a successful call always returns an
                // array of one element.
                byte* info = context.NewArray<byte>(Marshal.SizeOf<RdGroupInfo>());
                if (NativeMethods.RdWaitGrpInfo(rdbh, accessNo, groupNo, info) != 0)
                {
                    return getErrorCode("RdWaitGrpInfo");
                }
                rdGroupInfo = RdbhCommon.ToStructures<RdGroupInfo>(info, 1);
            }
            return 0;
        }

        /// <summary>
        /// コメント付グループ番号情報、コメント情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="ndt">要求 / 実際のレコード数</param>
        /// <param name="grpNoComment">グループ番号情報、コメント情報</param>        
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitRcpGroupComment(byte accessNo, ref int ndt, out RdRcpGrpNoComment[] grpNoComment)
        {
            _Rdbh* rdbh = this.Rdbh;
            grpNoComment = new RdRcpGrpNoComment[0];
            using (marshal_context context = new marshal_context())
            {
                // The buffer is sized for the ndt records the caller asks for. ndt is pinned
                // because a ref argument may point into movable memory, and the native call
                // overwrites it with the real count. Ask for 10 and get 3, and both the result
                // array and ndt end up as 3.
                byte* comment = context.NewArray<byte>(ndt * Marshal.SizeOf<RdRcpGrpNoComment>());
                fixed (int* count = &ndt)
                {
                    if (NativeMethods.RdWaitRcpGroupComment(rdbh, accessNo, count, comment) != 0)
                    {
                        return getErrorCode("RdWaitRcpGroupComment");
                    }
                }
                grpNoComment = RdbhCommon.ToStructures<RdRcpGrpNoComment>(comment, ndt);
            }
            return 0;
        }

        /// <summary>
        /// 運用グループ情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdGroupInfo2">運用グループ情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitGroupInfo2(byte accessNo, short groupNo, out RdGroupInfo2[] rdGroupInfo2)
        {
            validateRecipeGroupNo(groupNo, "RdWaitGroupInfo2");
            _Rdbh* rdbh = this.Rdbh;
            rdGroupInfo2 = new RdGroupInfo2[0];
            using (marshal_context context = new marshal_context())
            {
                // As in RdWaitGrpInfo, the buffer holds one record, so the result array has one
                // element on success.
                byte* info = context.NewArray<byte>(Marshal.SizeOf<RdGroupInfo2>());
                if (NativeMethods.RdWaitGroupInfo2(rdbh, accessNo, groupNo, info) != 0)
                {
                    return getErrorCode("RdWaitGroupInfo2");
                }
                rdGroupInfo2 = RdbhCommon.ToStructures<RdGroupInfo2>(info, 1);
            }
            return 0;
        }

        /// <summary>
        /// サブグループノード情報の取得
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="offset">読み出しオフセット（Flash Mem. によって制限されます）</param>
        /// <param name="ndt">要求記録数(Flash Mem. によって制限されます）</param>
        /// <param name="readCount">要求ノード/実際に読み出されたノード数</param>
        /// <param name="subGroupNodes">サブグループノード情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitSubGrpNode(byte accessNo, short groupNo, short offset, short ndt, ref int readCount, out RdSubGrpNode[] subGroupNodes)
        {
            validateRecipeGroupNo(groupNo, "RdWaitSubGrpNode");
            _Rdbh* rdbh = this.Rdbh;
            subGroupNodes = new RdSubGrpNode[0];
            using (marshal_context context = new marshal_context())
            {
                // ndt sets how many slots are allocated. readCount is pinned for the same reason
                // as ndt above and comes back as the number of nodes read.
                _RdSubGrpNode* nodes = context.NewArray<_RdSubGrpNode>(ndt);
                fixed (int* count = &readCount)
                {
                    if (NativeMethods.RdWaitSubGrpNode(rdbh, accessNo, groupNo, offset, ndt, count, nodes) != 0)
                    {
                        return getErrorCode("RdWaitSubGrpNode");
                    }
                }
                // The copy loop reads readCount slots as reported by the native call, so it relies
                // on readCount being at most ndt.
                subGroupNodes = new RdSubGrpNode[readCount];
                for (int i = 0; i < readCount; i++)
                {
                    subGroupNodes[i].SubGroupID = nodes[i].subGrpID;
                    subGroupNodes[i].SubGrpName = RdbhCommon.ToText(nodes[i].subGrpName, _RdSubGrpNode.NameSize);
                    subGroupNodes[i].ParentSubGroupID = nodes[i].parentSubGrpID;
                }
            }
            return 0;
        }
    }
}
