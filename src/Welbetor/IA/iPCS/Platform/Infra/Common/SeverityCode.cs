namespace Welbetor.IA.iPCS.Platform.Infra.Common
{
    /// <summary>
    /// エラーコードの重大度 (エラーコードの上位 2 ビット)
    /// </summary>
    internal enum SeverityCode : uint
    {
        /// <summary>エラー</summary>
        SEVERITY_ERROR = 3,
    }
}
