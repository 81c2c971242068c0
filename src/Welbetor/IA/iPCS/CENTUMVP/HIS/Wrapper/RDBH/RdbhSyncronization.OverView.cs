/*
 * Reads the mode overview records and the soft-key records for one group in a single native call,
 * and offers this in two overview record layouts. Each public method passes a pointer to its own
 * native function, plus that function's name for error reporting, to the shared generic reader.
 * The reader sizes both buffers to their fixed maximum item counts and lets the native call report
 * how many items of each it filled. It then converts exactly that many records into managed
 * arrays. A nonzero native result returns the value of getErrorCode, and both out arrays are then
 * left empty.
 */
using System.Runtime.InteropServices;
using msclr.interop;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization
    {
        /// <summary>
        /// 各種モード表示及びソフトキー情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdOverView">各種モード情報</param>
        /// <param name="rdSoftKey">ソフトキー情報</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitOverView(byte accessNo, short groupNo, out RdOverView[] rdOverView, out RdSoftKey[] rdSoftKey)
        {
            return this.waitOverView(&NativeMethods.RdWaitOverView, "RdWaitOverView", accessNo, groupNo, out rdOverView, out rdSoftKey);
        }

        /// <summary>
        /// 各種モード情報を読み出す
        /// </summary>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdOverView">各種モード情報</param>
        /// <param name="rdSoftKey">ソフトキー属性</param>
        /// <returns>関数実行結果</returns>
        public unsafe ulong RdWaitOverView2(byte accessNo, short groupNo, out RdOverView2[] rdOverView, out RdSoftKey[] rdSoftKey)
        {
            return this.waitOverView(&NativeMethods.RdWaitOverView2, "RdWaitOverView2", accessNo, groupNo, out rdOverView, out rdSoftKey);
        }

        /// <summary>
        /// 各種モード情報 (T のレコード、最大 MaxOverViewItems 件) とソフトキー情報 (最大 MaxOverViewSoftKeyItems 件) を読み出す。
        /// </summary>
        /// <param name="rdWaitOverView">ネイティブの読み出し関数</param>
        /// <param name="methodName">Function name</param>
        /// <param name="accessNo">アクセス番号</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="rdOverView">各種モード情報</param>
        /// <param name="rdSoftKey">ソフトキー情報</param>
        /// <returns>関数実行結果</returns>
        private unsafe ulong waitOverView<T>(delegate*<_Rdbh*, byte, short, int*, byte*, int*, byte*, uint> rdWaitOverView, string methodName, byte accessNo, short groupNo, out T[] rdOverView, out RdSoftKey[] rdSoftKey)
        {
            validateRecipeGroupNo(groupNo, methodName);
            _Rdbh* rdbh = this.Rdbh;
            // Both outputs start as empty arrays, so an early error return hands back empty arrays
            // rather than null.
            rdOverView = new T[0];
            rdSoftKey = new RdSoftKey[0];
            using (marshal_context context = new marshal_context())
            {
                // Each count goes in as the buffer capacity and comes back as the number of
                // records written. For example, with capacity N and a reply of 3 items, the buffer
                // holds N records' worth of bytes but only 3 records are converted.
                int overViewNum = Constants.MaxOverViewItems;
                int softKeyNum = Constants.MaxOverViewSoftKeyItems;
                // Buffers are sized in bytes from the marshalled size of the record type, so the
                // managed layout of T must match what the native function writes.
                byte* overView = context.NewArray<byte>(overViewNum * Marshal.SizeOf<T>());
                byte* softKey = context.NewArray<byte>(softKeyNum * Marshal.SizeOf<RdSoftKey>());
                // The counts are passed by address so the native call can overwrite them with the
                // actual item counts.
                if (rdWaitOverView(rdbh, accessNo, groupNo, &overViewNum, overView, &softKeyNum, softKey) != 0)
                {
                    return getErrorCode(methodName);
                }
                // Conversion happens inside the using block, while the context that owns both
                // buffers is still alive.
                rdOverView = RdbhCommon.ToStructures<T>(overView, overViewNum);
                rdSoftKey = RdbhCommon.ToStructures<RdSoftKey>(softKey, softKeyNum);
            }
            return 0;
        }
    }
}
