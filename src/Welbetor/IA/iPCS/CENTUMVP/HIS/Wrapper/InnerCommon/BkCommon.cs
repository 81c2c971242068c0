/*
 * Turns the last native error into a wrapper error code and can log it. The asynchronous RDBH
 * methods call it right after a native call returns non-zero.
 */
using System;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.Platform.Infra.Common;
using Welbetor.IA.iPCS.Platform.Infra.Common.Logger;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon
{
    /// <summary>
    /// ラッパー共通処理
    /// </summary>
    internal static class BkCommon
    {
        /// <summary>
        /// 最後に発生したネイティブのエラー(詳細コード)からエラーコードを作る。
        /// </summary>
        /// <param name="methodName">メソッド名</param>
        /// <param name="className">クラス名</param>
        /// <param name="packageNumber">パッケージ番号</param>
        /// <param name="writeLog">ログを出力するか</param>
        /// <returns>エラーコード</returns>
        public static unsafe ulong ToErrorCode(string methodName, string className, uint packageNumber, bool writeLog)
        {
            // The last P/Invoke error is read before any logging, so calls made while logging
            // cannot replace it. Only its low 16 bits survive the ushort cast, and the package
            // number lands from bit 16 upward.
            ulong errorCode = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, packageNumber, (ushort)Marshal.GetLastPInvokeError());
            if (writeLog)
            {
                // The logger takes ANSI byte pointers, so both texts are copied to unmanaged
                // memory. The finally block frees them even if logging throws.
                IntPtr pFunction = Marshal.StringToHGlobalAnsi(className + "." + methodName);
                IntPtr pMessage = Marshal.StringToHGlobalAnsi(string.Format("error 0x{0:X}", errorCode));
                try
                {
                    Logger.GetInstance().LogMessage(LogType.Error, errorCode, (sbyte*)pFunction.ToPointer(), (sbyte*)pMessage.ToPointer());
                }
                finally
                {
                    Marshal.FreeHGlobal(pFunction);
                    Marshal.FreeHGlobal(pMessage);
                }
            }

            return errorCode;
        }
    }
}
