/*
 * Holds a 16-byte value whose views all start at offset 0, so every write overwrites the same
 * bytes. A data type code kept outside this struct decides which view is meaningful.
 * GetValueObject boxes the view picked by that code and decodes String16 as Shift_JIS.
 * SetValueObject clears all 16 bytes and picks the view from the runtime type of the value.
 * Because the two sides choose differently, callers must keep the type code and the value's CLR
 * type in step.
 */
using System;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.PDBH
{
    /// <summary>
    /// 固定長情報の値 (16 バイトの共用体)。どのビューが有効かはデータ型コードで決まる。
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal unsafe struct FcDbDataValue
    {
        #region フィールド
        // フィールド - Private
        [FieldOffset(0)] private short sint16;
        [FieldOffset(0)] private ushort uint16;
        [FieldOffset(0)] private int sint32;
        [FieldOffset(0)] private uint uint32;
        [FieldOffset(0)] private float float32;
        [FieldOffset(0)] private double float64;
        /// <summary>
        /// The text view is 16 raw bytes with no room set aside for a terminator. A string that
        /// encodes to 16 bytes or more fills it completely and is read back as all 16 bytes.
        /// </summary>
        [FieldOffset(0)] private fixed byte string16[16];
        [FieldOffset(0)] private I16Status sint16s;
        [FieldOffset(0)] private U16Status uint16s;
        [FieldOffset(0)] private I32Status sint32s;
        [FieldOffset(0)] private U32Status uint32s;
        [FieldOffset(0)] private F32Status float32s;
        [FieldOffset(0)] private F64Status float64s;
        [FieldOffset(0)] private F32SRStatus float32sr;
        [FieldOffset(0)] private CounterSet counts;
        #endregion

        #region メソッド
        // メソッド - Public

        /// <summary>
        /// 指定したデータ型コードで値を読み出す。
        /// </summary>
        /// <param name="type">データ型コード</param>
        /// <returns>値 (値を持たない型コードは null)</returns>
        public object GetValueObject(ValueTypeCode type)
        {
            // The code only selects a view and never checks what was written. After
            // SetValueObject((short)-1), reading as Uint16 returns 65535 from the same two bytes.
            switch (type)
            {
                case ValueTypeCode.String16:
                    byte[] text = new byte[16];
                    // The 16 bytes are copied out while pinned and decoded only up to the first
                    // zero byte.
                    fixed (byte* p = this.string16)
                    {
                        Marshal.Copy((IntPtr)p, text, 0, text.Length);
                    }
                    return DataMarshal.ByteArrayToString(text);
                case ValueTypeCode.Sint16: return this.sint16;
                case ValueTypeCode.Sint16s: return this.sint16s;
                case ValueTypeCode.Uint16: return this.uint16;
                case ValueTypeCode.Uint16s: return this.uint16s;
                case ValueTypeCode.Sint32: return this.sint32;
                case ValueTypeCode.Sint32s: return this.sint32s;
                case ValueTypeCode.Uint32: return this.uint32;
                case ValueTypeCode.Uint32s: return this.uint32s;
                case ValueTypeCode.Float32: return this.float32;
                case ValueTypeCode.Float32s: return this.float32s;
                case ValueTypeCode.Float32sr: return this.float32sr;
                case ValueTypeCode.Float64: return this.float64;
                case ValueTypeCode.Float64s: return this.float64s;
                case ValueTypeCode.Tcs: return this.counts;
                // NotSelected, Bcd and any undefined code have no case and yield null.
                default: return null;
            }
        }

        /// <summary>
        /// 値をその型のビューへ書き込む。16 バイトは書き込み前に 0 で埋める (それ以外の型は 0 のまま)。
        /// </summary>
        /// <param name="value">値 (short, ushort, int, uint, float, double, string または各ステータス構造体)</param>
        public void SetValueObject(object value)
        {
            // Clearing first means a narrower value leaves the rest of the 16 bytes zero, and an
            // unmatched type leaves the whole value zero.
            this = default(FcDbDataValue);
            // Matching is on the exact boxed type. SetValueObject(5) boxes an int and fills the
            // sint32 view, so a Sint16 item needs (short)5. Null, long or byte match no case.
            switch (value)
            {
                case string s:
                    byte[] text = new byte[16];
                    DataMarshal.StringToByteArray(s, text);
                    fixed (byte* p = this.string16)
                    {
                        Marshal.Copy(text, 0, (IntPtr)p, text.Length);
                    }
                    break;
                case short v: this.sint16 = v; break;
                case ushort v: this.uint16 = v; break;
                case int v: this.sint32 = v; break;
                case uint v: this.uint32 = v; break;
                case float v: this.float32 = v; break;
                case double v: this.float64 = v; break;
                case I16Status v: this.sint16s = v; break;
                case U16Status v: this.uint16s = v; break;
                case I32Status v: this.sint32s = v; break;
                case U32Status v: this.uint32s = v; break;
                case F32Status v: this.float32s = v; break;
                case F64Status v: this.float64s = v; break;
                case F32SRStatus v: this.float32sr = v; break;
                case CounterSet v: this.counts = v; break;
            }
        }
        #endregion
    }
}
