using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using std;

namespace msclr.interop
{
    /// <summary>
    /// Common base for the objects that marshal_context keeps in its cleanup list.
    /// </summary>
    internal class context_node_base
    {
        #region コンストラクタ, デストラクタ
        // コンストラクタ, デストラクタ - Publicなコンストラクタ・デストラクタ

        public context_node_base()
        {
        }
        #endregion
        
        #region メンバ変数
        // メンバ - *
        static public bool _Needs_Context = true;

        #endregion
    }
}
