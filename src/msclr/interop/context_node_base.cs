/*
 * Base class for the marshaling nodes, supplying zero-filled native allocation, a delete
 * pass-through and the name validation that the request handles run before they allocate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;
using std;

namespace msclr.interop
{
    internal class context_node_base
    {
        #region コンストラクタ, デストラクタ
        // コンストラクタ, デストラクタ - Publicなコンストラクタ・デストラクタ

        public context_node_base()
        {
        }
        #endregion

        #region 非公開 メソッド
        // 非公開 メソッド - ノード共通

        /// <summary>
        /// 要素 count 個のネイティブメモリを確保し、0 で埋める。
        /// </summary>
        protected static unsafe T* allocate<T>(int count) where T : unmanaged
        {
            // sizeof(T) * count is computed as an int, and the block is then cleared so any field
            // or array slot left unwritten starts at zero.
            T* ptr = (T*)Marshal.AllocHGlobal(sizeof(T) * count);
            NativeMemory.Clear(ptr, (nuint)(sizeof(T) * count));
            return ptr;
        }

        /// <summary>
        /// ネイティブメモリを解放する (size は情報のみ)。
        /// </summary>
        protected static unsafe void delete(void* ptr, long size)
        {
            Module1.delete(ptr, size);
        }

        /// <summary>
        /// 要求の名前を検査する: null は InvalidOperationException、maxLength を超える長さは ArgumentException。
        /// どちらもログを出してから投げる。
        /// </summary>
        /// <param name="value">名前</param>
        /// <param name="nullMessage">null のときのメッセージ</param>
        /// <param name="name">名前の項目名</param>
        /// <param name="maxLength">最大長 (0 は検査しない)</param>
        protected void checkName(string value, string nullMessage, string name = null, short maxLength = 0)
        {
            // The error label is the runtime type name plus ".marshal_as", for example
            // RdReadReqHandle.marshal_as.
            string function = this.GetType().Name + ".marshal_as";
            if (value == null)
            {
                // A null name raises InvalidOperationException with the caller's message and logs
                // it with RdbhErrReqPara before throwing.
                throw RdbhCommon.LogError(new InvalidOperationException(nullMessage), RDBHErrorCode.RdbhErrReqPara, function);
            }
            // maxLength 0, the default, turns the length test off; the limit counts UTF-16
            // characters, so with 8 an 8-character name passes and a 9-character one fails.
            if (maxLength > 0 && value.Length > maxLength)
            {
                // Fills the item name and the limit into the length message template.
                throw RdbhCommon.LogError(new ArgumentException(string.Format(Resource.ArgumentException_Length, name, maxLength)), RDBHErrorCode.RdbhErrReqPara, function);
            }
        }
        #endregion
        
        #region メンバ変数
        // メンバ - *
        static public bool _Needs_Context = true;

        #endregion
    }
}
