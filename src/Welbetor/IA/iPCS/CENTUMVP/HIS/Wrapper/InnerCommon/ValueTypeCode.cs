namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon
{
    /// <summary>
    /// 固定長情報のデータ型コード
    /// </summary>
    public enum ValueTypeCode : byte
    {
        /// <summary>未選択</summary>
        NotSelected = 0,
        /// <summary>符号付き 2 バイト</summary>
        Sint16 = 1,
        /// <summary>符号なし 2 バイト</summary>
        Uint16 = 2,
        /// <summary>符号付き 4 バイト</summary>
        Sint32 = 3,
        /// <summary>符号なし 4 バイト</summary>
        Uint32 = 4,
        /// <summary>4 バイト浮動小数点</summary>
        Float32 = 5,
        /// <summary>8 バイト浮動小数点</summary>
        Float64 = 6,
        /// <summary>可変長文字列 16 バイト</summary>
        String16 = 7,
        /// <summary>BCD</summary>
        Bcd = 8,
        /// <summary>ステータス付き符号付き 2 バイト</summary>
        Sint16s = 9,
        /// <summary>ステータス付き符号なし 2 バイト</summary>
        Uint16s = 10,
        /// <summary>ステータス付き符号付き 4 バイト</summary>
        Sint32s = 11,
        /// <summary>ステータス付き符号なし 4 バイト</summary>
        Uint32s = 12,
        /// <summary>ステータス付き 4 バイト浮動小数点</summary>
        Float32s = 13,
        /// <summary>ステータス付き 8 バイト浮動小数点</summary>
        Float64s = 14,
        /// <summary>SR ステータス付き 4 バイト浮動小数点</summary>
        Float32sr = 15,
        /// <summary>カウンタ情報</summary>
        Tcs = 16,
    }
}
