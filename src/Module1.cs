using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Welbetor.IA.iPCS.Platform.Infra.Common;

/// <summary>
/// モジュールのネイティブ側 (メモリ解放、エラーコード生成、例外ポインタ、モジュール初期化)
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// モジュールのロード時に一度だけコードページのエンコーディング (Shift_JIS) を登録する。
    /// </summary>
    [ModuleInitializer]
    internal static void Initialize()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
    }

    /// <summary>
    /// ネイティブメモリを解放する (size は情報のみ)。
    /// </summary>
    /// <param name="ptr">解放するメモリ</param>
    /// <param name="size">サイズ</param>
    internal static void delete(void* ptr, long size)
    {
        Marshal.FreeHGlobal((IntPtr)ptr);
    }

    /// <summary>
    /// ネイティブメモリを解放する。
    /// </summary>
    /// <param name="ptr">解放するメモリ</param>
    internal static void free(void* ptr)
    {
        Marshal.FreeHGlobal((IntPtr)ptr);
    }

    /// <summary>
    /// エラーコードを作る: 重大度 (上位 2 ビット)、パッケージ番号 (16 ビット目から)、詳細コード (下位 16 ビット)。
    /// </summary>
    /// <param name="severity">重大度</param>
    /// <param name="package">パッケージ番号</param>
    /// <param name="code">詳細コード</param>
    /// <returns>エラーコード</returns>
    internal static ulong MakeErrorCode(SeverityCode severity, uint package, ushort code)
    {
        return ((ulong)severity << 62) | ((ulong)package << 16) | code;
    }

    /// <summary>
    /// exception_ptr をコピーする。
    /// </summary>
    internal static void __ExceptionPtrCopy(void* dest, void* source)
    {
        *(IntPtr*)dest = *(IntPtr*)source;
    }

    /// <summary>
    /// exception_ptr を破棄する。
    /// </summary>
    internal static void __ExceptionPtrDestroy(void* ptr)
    {
        *(IntPtr*)ptr = IntPtr.Zero;
    }
}
