using System.Collections.Generic;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

namespace msclr.interop
{
    /// <summary>
    /// marshal_context の変換: 各マーシャラーはノードを作ってリストに加え、ノードが持つネイティブ構造体を返す。
    /// </summary>
    internal partial class marshal_context
    {
        #region メソッド
        // メソッド - Internal

        /// <summary>
        /// 要素 count 個のネイティブ配列 (0 で初期化) を確保する。このコンテキストの破棄で解放される。
        /// </summary>
        /// <param name="count">要素数</param>
        /// <returns>配列の先頭</returns>
        internal unsafe T* NewArray<T>(int count) where T : unmanaged
        {
            sbyte* ptr = null;
            this._clean_up_list.AddLast(new NativeByteBuffer(&ptr, sizeof(T) * count));
            return (T*)ptr;
        }

        /// <summary>
        /// 要求の配列の各要素を変換し、ネイティブの連続した配列にする。このコンテキストの破棄で解放される。
        /// </summary>
        /// <param name="from">要求の配列</param>
        /// <param name="marshal">要素の変換 (このコンテキストの MarshalXxx)</param>
        /// <returns>ネイティブ配列の先頭</returns>
        internal unsafe TNative* ToNativeArray<TManaged, TNative>(TManaged[] from, Marshaler<TManaged, TNative> marshal) where TNative : unmanaged
        {
            TNative* to = this.NewArray<TNative>(from.Length);
            for (int i = 0; i < from.Length; i++)
            {
                TManaged element = from[i];
                to[i] = *marshal(&element);
            }
            return to;
        }

        /// <summary>
        /// 読み出し結果 count 件分のネイティブ領域を確保する。このコンテキストの破棄で解放される。
        /// </summary>
        /// <param name="count">件数</param>
        /// <returns>領域の先頭</returns>
        internal unsafe _RdReadAns* NewReadAns(int count)
        {
            _RdReadAns* ptr = null;
            this._clean_up_list.AddLast(new ReadAnsHandle(&ptr, count));
            return ptr;
        }
        #endregion

        #region 内部クラス
        // 内部クラス - Marshaler

        /// <summary>
        /// 要求 1 件の変換 (MarshalXxx)
        /// </summary>
        internal unsafe delegate TNative* Marshaler<TManaged, TNative>(TManaged* from) where TNative : unmanaged;

        public partial class RdReadReqMarshaler
        {
            /// <summary>
            /// RdReadReq からネイティブの _RdReadReq を作る。
            /// </summary>
            /// <param name="from">RdReadReq</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_RdReadReq</returns>
            public static unsafe _RdReadReq* marshal_as(RdReadReq* from, LinkedList<object> list)
            {
                _RdReadReq* to = null;
                list.AddLast(new RdReadReqHandle(&to, from));
                return to;
            }
        }

        public partial class RdUnitReadReqMarshaler
        {
            /// <summary>
            /// RdUnitReadReq からネイティブの _RdUnitReadReq を作る。
            /// </summary>
            /// <param name="from">RdUnitReadReq</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_RdUnitReadReq</returns>
            public static unsafe _RdUnitReadReq* marshal_as(RdUnitReadReq* from, LinkedList<object> list)
            {
                _RdUnitReadReq* to = null;
                list.AddLast(new UnitReadRequestHandle(&to, from));
                return to;
            }
        }

        public partial class RdFunctionMarshaler
        {
            /// <summary>
            /// RdFunction からネイティブの _RdFunction を作る。
            /// </summary>
            /// <param name="from">RdFunction</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_RdFunction</returns>
            public static unsafe _RdFunction* marshal_as(RdFunction* from, LinkedList<object> list)
            {
                _RdFunction* to = null;
                list.AddLast(new RdFunctionHandle(&to, from));
                return to;
            }
        }

        public partial class CheckInfoMarshaler
        {
            /// <summary>
            /// CheckInfo からネイティブの _BfhCheckInfo を作る。
            /// </summary>
            /// <param name="from">CheckInfo</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_BfhCheckInfo</returns>
            public static unsafe _BfhCheckInfo* marshal_as(CheckInfo* from, LinkedList<object> list)
            {
                _BfhCheckInfo* to = null;
                list.AddLast(new BfhCheckInfoHandle(&to, from));
                return to;
            }
        }

        public partial class RdInitReadReqMarshaler
        {
            /// <summary>
            /// RdInitReadReq からネイティブの _RdInitReadReq を作る。
            /// </summary>
            /// <param name="from">RdInitReadReq</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_RdInitReadReq</returns>
            public static unsafe _RdInitReadReq* marshal_as(RdInitReadReq* from, LinkedList<object> list)
            {
                _RdInitReadReq* to = null;
                list.AddLast(new msclr.interop.RdInitReadReqMarshaler(&to, from));
                return to;
            }
        }

        public partial class RdItemInfoReqMarshaler
        {
            /// <summary>
            /// RdItemInfoReq からネイティブの _RdItemInfReq を作る。
            /// </summary>
            /// <param name="from">RdItemInfoReq</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_RdItemInfReq</returns>
            public static unsafe _RdItemInfReq* marshal_as(RdItemInfoReq* from, LinkedList<object> list)
            {
                _RdItemInfReq* to = null;
                list.AddLast(new NativeItemInfReqHolder(&to, from));
                return to;
            }
        }

        public partial class RdUnitItemReqMarshaler
        {
            /// <summary>
            /// RdUnitItemReq からネイティブの _RdUnitItemReq を作る。
            /// </summary>
            /// <param name="from">RdUnitItemReq</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_RdUnitItemReq</returns>
            public static unsafe _RdUnitItemReq* marshal_as(RdUnitItemReq* from, LinkedList<object> list)
            {
                _RdUnitItemReq* to = null;
                list.AddLast(new msclr.interop.RdUnitItemReqMarshaler(&to, from));
                return to;
            }
        }

        public partial class RdRcpKindMarshaler
        {
            /// <summary>
            /// RdRcpKind からネイティブの _RdRcpKind を作る。
            /// </summary>
            /// <param name="from">RdRcpKind</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_RdRcpKind</returns>
            public static unsafe _RdRcpKind* marshal_as(RdRcpKind* from, LinkedList<object> list)
            {
                _RdRcpKind* to = null;
                list.AddLast(new NativeRcpKindHolder(&to, from));
                return to;
            }
        }

        public partial class RdBlockItemMarshaler
        {
            /// <summary>
            /// RdBlockItem からネイティブの _RdBlockItem を作る。
            /// </summary>
            /// <param name="from">RdBlockItem</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_RdBlockItem</returns>
            public static unsafe _RdBlockItem* marshal_as(RdBlockItem* from, LinkedList<object> list)
            {
                _RdBlockItem* to = null;
                list.AddLast(new msclr.interop.RdBlockItemMarshaler(&to, from));
                return to;
            }
        }

        public partial class RdWriteReqMarshaler
        {
            /// <summary>
            /// RdWriteReq からネイティブの _RdWrtReq を作る。
            /// </summary>
            /// <param name="from">RdWriteReq</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_RdWrtReq</returns>
            public static unsafe _RdWrtReq* marshal_as(RdWriteReq* from, LinkedList<object> list)
            {
                _RdWrtReq* to = null;
                list.AddLast(new msclr.interop.RdWriteReqMarshaler(&to, from));
                return to;
            }
        }

        public partial class RdItemAtrReqMarshaler
        {
            /// <summary>
            /// RdItemAtrReq からネイティブの _RdItemAtrReq を作る。
            /// </summary>
            /// <param name="from">RdItemAtrReq</param>
            /// <param name="list">ノードを加えるリスト</param>
            /// <returns>_RdItemAtrReq</returns>
            public static unsafe _RdItemAtrReq* marshal_as(RdItemAtrReq* from, LinkedList<object> list)
            {
                _RdItemAtrReq* to = null;
                list.AddLast(new RdItemAtrReqHandle(&to, from));
                return to;
            }
        }
        #endregion
    }
}
