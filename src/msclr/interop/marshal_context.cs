using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

namespace msclr.interop
{
    internal partial class marshal_context : IDisposable
    {
        #region コンストラクタ, デストラクタ
        // コンストラクタ, デストラクタ - Publicなコンストラクタ・デストラクタ

        public marshal_context()
        {
        }
        #endregion


        #region 非公開 メソッド
        // 非公開 メソッド - *

        private void clean_up()
        {
            // Disposes the list entries in insertion order and skips entries that are not
            // IDisposable. The list itself is not emptied.
            IDisposable obj;

            //foreach each IDisposable object
            LinkedList<Object>.Enumerator enumerator = this._clean_up_list.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    obj = enumerator.Current as IDisposable;
                    if (obj != null)
                    {
                        obj.Dispose();
                    }
                } while (enumerator.MoveNext());
            }
        }

        /// <summary>
        /// Nothing is released when disposing is false, so native memory held by the list is freed
        /// only through an explicit Dispose.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing == true)
            {
                clean_up();
            }
        }
        #endregion

        
        #region メソッド
        // メソッド - Public

        ///<summary> Destructor、managed/native cleanup. </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #region メソッド
        // メソッド - Public

        /// <summary>
        /// Trans
        /// gets a pointer to native from RdReadReq.
        /// </summary>
        /// <param name="_from">A pointer to the managed RdReadReq</param>
        /// <returns>A pointer to native RdReadReq</returns>
        public unsafe _RdReadReq* MarshalRdReadReq(RdReadReq* _from)
        {
            // Each marshaler adds the native memory it creates to _clean_up_list. Returned
            // pointers are valid only until this context is disposed.
            return RdReadReqMarshaler.marshal_as(_from, _clean_up_list);
        }
        
        /// <summary>
        /// Trans
        /// gets a pointer to native from RdUnitReadReq.
        /// </summary>
        /// <param name="_from">A pointer to the managed RdUnitReadReq</param>
        /// <returns>A pointer to native RdUnitReadReq</returns>
        public unsafe _RdUnitReadReq* MarshalRdUnitReadReq(RdUnitReadReq* _from)
        {
            return RdUnitReadReqMarshaler.marshal_as(_from, _clean_up_list);
        }

        /// <summary>
        /// Trans
        /// gets a pointer to native from RdFunction.
        /// </summary>
        /// <param name="_from">A pointer to the managed RdFunction</param>
        /// <returns>A pointer to native RdFunction</returns>
        public unsafe _RdFunction* MarshalRdFunction(RdFunction* _from)
        {
            // The result points into memory owned by this context. Do not free it separately.
            return RdFunctionMarshaler.marshal_as(_from, _clean_up_list);
        }

        /// <summary>
        /// Trans
        /// gets a pointer to native from CheckInfo.
        /// </summary>
        /// <param name="_from">A pointer to the managed CheckInfo</param>
        /// <returns>A pointer to native CheckInfo</returns>
        public unsafe _BfhCheckInfo* MarshalCheckInfo(CheckInfo* _from)
        {
            return CheckInfoMarshaler.marshal_as(_from, _clean_up_list);
        }

        
        /// <summary>
        /// Trans
        /// gets a pointer to native from RdInitReadReq.
        /// </summary>
        /// <param name="_from">A pointer to the managed RdInitReadReq</param>
        /// <returns>A pointer to native RdInitReadReq</returns>
        public unsafe _RdInitReadReq* MarshalRdInitReadReq(RdInitReadReq* _from)
        {
            return RdInitReadReqMarshaler.marshal_as(_from, _clean_up_list);
        }

        /// <summary>
        /// Trans
        /// gets a pointer to native from RdItemInfoReq.
        /// </summary>
        /// <param name="_from">A pointer to the managed RdItemInfoReq</param>
        /// <returns>A pointer to native RdItemInfoReq</returns>
        public unsafe _RdItemInfReq* MarshalRdItemInfoReq(RdItemInfoReq* _from)
        {
            return RdItemInfoReqMarshaler.marshal_as(_from, _clean_up_list);
        }
        
        /// <summary>
        /// Trans
        /// gets a pointer to native from RdUnitItemReq.
        /// </summary>
        /// <param name="_from">A pointer to the managed RdUnitItemReq</param>
        /// <returns>A pointer to native RdUnitItemReq</returns>
        public unsafe _RdUnitItemReq* MarshalRdUnitItemReq(RdUnitItemReq* _from)
        {
            return RdUnitItemReqMarshaler.marshal_as(_from, _clean_up_list);
        }

        /// <summary>
        /// Trans
        /// gets a pointer to native from RdRcpKind.
        /// </summary>
        /// <param name="_from">A pointer to the managed RdRcpKind</param>
        /// <returns>A pointer to native RdRcpKind</returns>
        public unsafe _RdRcpKind* MarshalRdRcpKind(RdRcpKind* _from)
        {
            return RdRcpKindMarshaler.marshal_as(_from, _clean_up_list);
        }

        /// <summary>
        /// Trans
        /// gets a pointer to native from RdBlockItem.
        /// </summary>
        /// <param name="_from">A pointer to the managed RdBlockItem</param>
        /// <returns>A pointer to native RdBlockItem</returns>
        public unsafe _RdBlockItem* MarshalRdBlockItem(RdBlockItem* _from)
        {
            return RdBlockItemMarshaler.marshal_as(_from, _clean_up_list);
        }
        
        /// <summary>
        /// Trans
        /// gets a pointer to native from RdWriteReq.
        /// </summary>
        /// <param name="_from">A pointer to the managed RdWriteReq</param>
        /// <returns>A pointer to native RdWriteReq</returns>
        public unsafe _RdWrtReq* MarshalRdWriteReq(RdWriteReq* _from)
        {
            // Same ownership rule as the other marshal methods: the context frees the result.
            return RdWriteReqMarshaler.marshal_as(_from, _clean_up_list);
        }

        /// <summary>
        /// Trans
        /// gets a pointer to native from RdItemAtrReq.
        /// </summary>
        /// <param name="_from">A pointer to the managed RdItemAtrReq</param>
        /// <returns>A pointer to native RdItemAtrReq</returns>
        public unsafe _RdItemAtrReq* MarshalRdItemAtrReq(RdItemAtrReq* _from)
        {
            return RdItemAtrReqMarshaler.marshal_as(_from, _clean_up_list);
        }

        #endregion
        #endregion
        
        #region メンバ変数
        // メンバ - Protected
        internal readonly LinkedList<Object> _clean_up_list = new LinkedList<object>();
        #endregion

        #region 内部クラス
        // 内部クラス - Marshaler

        public class RdSpareMarshaler
        {
            /// <summary>
            /// These marshaler types carry only constructors here. Their conversion logic sits in
            /// other parts of the partial classes.
            /// </summary>
            public RdSpareMarshaler()
            {
            }
        }

        public partial class RdReadReqMarshaler
        {
            public RdReadReqMarshaler()
            {
            }
        }

        public partial class RdUnitReadReqMarshaler
        {
            public RdUnitReadReqMarshaler()
            {
            }
        }

        public partial class RdFunctionMarshaler
        {
            public RdFunctionMarshaler()
            {
            }
        }

        public partial class CheckInfoMarshaler
        {
            public CheckInfoMarshaler()
            {
            }
        }

        public partial class RdInitReadReqMarshaler
        {
            public RdInitReadReqMarshaler()
            {
            }
        }

        public partial class RdItemInfoReqMarshaler
        {
            public RdItemInfoReqMarshaler()
            {
            }
        }

        public partial class RdUnitItemReqMarshaler
        {
            public RdUnitItemReqMarshaler()
            {
            }
        }

        public partial class RdRcpKindMarshaler
        {
            public RdRcpKindMarshaler()
            {
            }
        }

        public partial class RdBlockItemMarshaler
        {
            public RdBlockItemMarshaler()
            {
            }
        }

        public partial class RdWriteReqMarshaler
        {
            public RdWriteReqMarshaler()
            {
            }
        }

        public partial class RdItemAtrReqMarshaler
        {
            public RdItemAtrReqMarshaler()
            {
            }
        }
        #endregion
    }
}
