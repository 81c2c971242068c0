using System;
using System.Diagnostics;

namespace Welbetor.IA.iPCS.Platform.Infra.Common.Logger
{
    /// <summary>
    /// ログの種別
    /// </summary>
    internal enum LogType
    {
        /// <summary>エラー</summary>
        Error,
    }

    /// <summary>
    /// ロガー。1 件を 1 行 (種別、16 進のコード、関数名、メッセージ) で System.Diagnostics.Trace へ出力する。
    /// </summary>
    internal sealed class Logger
    {
        #region フィールド
        // フィールド - Private
        private static readonly Logger instance = new Logger();
        #endregion

        #region コンストラクタ
        private Logger()
        {
        }
        #endregion

        #region メソッド
        // メソッド - Public

        /// <summary>
        /// ロガーのインスタンスを取得する。
        /// </summary>
        /// <returns>ロガー</returns>
        public static Logger GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// ログを 1 行出力する。
        /// </summary>
        /// <param name="type">ログの種別</param>
        /// <param name="code">エラーコード</param>
        /// <param name="function">関数名 (ANSI 文字列)</param>
        /// <param name="message">メッセージ (ANSI 文字列)</param>
        public unsafe void LogMessage(LogType type, ulong code, sbyte* function, sbyte* message)
        {
            Trace.WriteLine(string.Format("{0} 0x{1:X16} {2}: {3}", type, code, new string(function), new string(message)));
        }
        #endregion
    }
}
