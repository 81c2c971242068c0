/*
 * Holds one 8-byte mixed-type parameter area as a byte array and lets callers view it as a 16- or
 * 32-bit integer, a float, a double, an 8-byte Shift_JIS string or four 16-bit words. Every setter
 * replaces the array with a fresh zeroed 8-byte buffer and writes its value from offset 0, so only
 * the latest write survives and the unused bytes are zero. Every getter first checks that the
 * array exists and is exactly 8 bytes, so a default instance, whose array is null, reads as zero,
 * an empty string or four zero words. Numbers go through BitConverter and so follow the machine's
 * byte order, and hashing folds the two 4-byte halves together.
 */
using System;
using System.Text;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary> Implementation of rd_idl.h Mixed parameter data area [8 bytes] </summary>
    public struct CheckData
    {
        #region メンバ変数
        // メンバ - Private
        /// <summary>  byte columns. </summary>
        private byte[] byteArray;

        /// <summary>Array length，Checkinf.data1,Array length of Checkinf.data2. </summary>
        private const int byteArrayLength = 8;
        #endregion

        #region 公開 プロパティ
        // 公開 プロパティ
        /// <summary>  gets or sets short. </summary>
        public Int16 Sint16
        {
            // Reads the low two bytes as a signed value; after Sint16 = -2 on a little-endian
            // machine the buffer is FE FF 00 00 00 00 00 00 and this returns -2.
            get
            {
                // A null array, as in a default struct, or one of any other length falls to the
                // zero branch instead of reaching BitConverter.
                if (this.byteArray != null && this.byteArray.Length == byteArrayLength)
                {
                    return System.BitConverter.ToInt16(this.byteArray, 0);
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                // The buffer is fresh and zeroed, so bytes 2 to 7 stay zero; reading a stored -2
                // back through Sint32 sees FE FF 00 00 and gives 65534 on little-endian, not -2.
                this.byteArray = new byte[byteArrayLength];

                byte[] tmp = System.BitConverter.GetBytes(value);
                Array.Copy(tmp, this.byteArray, tmp.Length);
            }
        }

        /// <summary>  gets or sets ushort. </summary>
        public UInt16 Uint16
        {
            get
            {
                if (this.byteArray != null && this.byteArray.Length == byteArrayLength)
                {
                    return System.BitConverter.ToUInt16(this.byteArray, 0);
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                this.byteArray = new byte[byteArrayLength];

                byte[] tmp = System.BitConverter.GetBytes(value);
                Array.Copy(tmp, this.byteArray, tmp.Length);
            }
        }

        /// <summary> gets or sets int. </summary>
        public Int32 Sint32
        {
            get
            {
                if (this.byteArray != null && this.byteArray.Length == byteArrayLength)
                {
                    // Reads bytes 0 to 3; a value written through a narrower setter comes back
                    // zero-extended, not sign-extended.
                    return System.BitConverter.ToInt32(this.byteArray, 0);
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                this.byteArray = new byte[byteArrayLength];

                byte[] tmp = System.BitConverter.GetBytes(value);
                Array.Copy(tmp, this.byteArray, tmp.Length);
            }
        }


        /// <summary>  gets or sets uint. </summary>
        public UInt32 Uint32
        {
            get
            {
                if (this.byteArray != null && this.byteArray.Length == byteArrayLength)
                {
                    return System.BitConverter.ToUInt32(this.byteArray, 0);
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                this.byteArray = new byte[byteArrayLength];

                byte[] tmp = System.BitConverter.GetBytes(value);
                Array.Copy(tmp, this.byteArray, tmp.Length);
            }
        }

        /// <summary>  Gets or sets float. </summary>
        public float Float32
        {
            get
            {
                if (this.byteArray != null && this.byteArray.Length == byteArrayLength)
                {
                    // Reads only bytes 0 to 3 as a single-precision value, so after a Float64
                    // write this sees just the low half of the double.
                    return System.BitConverter.ToSingle(this.byteArray, 0);
                }
                else
                {
                    return 0F;
                }
            }

            set
            {
                this.byteArray = new byte[byteArrayLength];

                byte[] tmp = System.BitConverter.GetBytes(value);
                Array.Copy(tmp, this.byteArray, tmp.Length);
            }
        }

        /// <summary>  gets or sets double. </summary>
        public double Float64
        {
            get
            {
                if (this.byteArray != null && this.byteArray.Length == byteArrayLength)
                {
                    // The only numeric view that uses all eight bytes.
                    return System.BitConverter.ToDouble(this.byteArray, 0);
                }
                else
                {
                    return 0.0;
                }
            }

            set
            {
                this.byteArray = new byte[byteArrayLength];

                byte[] tmp = System.BitConverter.GetBytes(value);
                Array.Copy(tmp, this.byteArray, tmp.Length);
            }
        }

        /// <summary>  sets or gets string. </summary>
        public string String8
        {
            get
            {
                if (this.byteArray != null && this.byteArray.Length == byteArrayLength)
                {
                    return DataMarshal.ByteArrayToString(this.byteArray);
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                //Clear 
                this.byteArray = new byte[byteArrayLength];

                // A null string is treated like an empty one, so the buffer stays all zero.
                if (value == null)
                {
                    value = string.Empty;
                }

                //Default Character Set
                byte[] tmpByte = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(value);
                // Keeps at most 8 encoded bytes and counts bytes, not characters: "ABCDEFGHI"
                // stores "ABCDEFGH" and drops the I, and four two-byte characters fill the whole
                // area.
                int minLen = tmpByte.Length <= byteArray.Length ? tmpByte.Length : byteArray.Length;

                // A shorter string leaves the rest of the buffer zero-padded.
                Array.Copy(tmpByte, this.byteArray, minLen);
            }
        }

        /// <summary>  16bitx4 Hexadecimal. gets or sets ushort[]. </summary>
        public UInt16[] Bits16
        {
            get
            {
                int i;

                // byteArrayLength >> 1 is 4, so the result always has four elements, all zero
                // unless data is present.
                UInt16[] ret = new ushort[byteArrayLength >> 1];

                if (this.byteArray != null && this.byteArray.Length == byteArrayLength)
                {
                    for (i = 0; i < ret.Length; i++)
                    {
                        // Element i comes from bytes 2i and 2i+1, that is offsets 0, 2, 4 and 6.
                        ret[i] = System.BitConverter.ToUInt16(this.byteArray, i << 1);
                    }

                    return ret;

                }
                else
                {
                    // The same four-zero array is returned when the buffer is missing or of the
                    // wrong length.
                    return ret;
                }
            }

            set
            {
                this.byteArray = new byte[byteArrayLength];

                // A null input leaves the fresh buffer all zero.
                if (value != null)
                {
                    int min;
                    int i;

                    int vlen = value.Length;

                    // Caps the copy at four words: {1,2,3,4,5} stores 1 to 4 and drops 5, while a
                    // two-element input leaves words 2 and 3 zero.
                    if (vlen > byteArrayLength >> 1)
                    {
                        min = byteArrayLength >> 1;
                    }
                    else
                    {
                        min = vlen;
                    }

                    for (i = 0; i < min; i++)
                    {
                        // Each word's two bytes land at offset i << 1.
                        Array.Copy(System.BitConverter.GetBytes(value[i]), 0, this.byteArray, i << 1, 2);
                    }
                }
            }
        }
        #endregion

        #region コンバーター
        // コンバーター
        /// <summary>
        /// Hash code function.
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            int ret = 0;
            // A null array hashes to 0, the same value an all-zero buffer gives.
            if (this.byteArray != null)
            {
                // Visits offsets 0 and 4 and XORs the two 32-bit halves; halves 5 and 3 give 6,
                // and equal halves give 0.
                for (int index = 0; index < CheckData.byteArrayLength; index += 4)
                {
                    ret ^= System.BitConverter.ToInt32(this.byteArray, index);
                }
            }

            return ret;
        }
        #endregion

        #region Public - オプション
        // Public - オプション
        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// Check data equality.
        /// </summary>
        /// <param name="arg1">Check Data</param>
        /// <param name="arg2">Check Data</param>
        /// <returns>Equal or not</returns>
        public static bool operator ==(CheckData arg1, CheckData arg2)
        {
            // Delegates to Equals, which compares the byte array by content.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Check data inequality.
        /// </summary>
        /// <param name="arg1">Check Data</param>
        /// <param name="arg2">Check Data</param>
        /// <returns>Equal or not</returns>
        public static bool operator !=(CheckData arg1, CheckData arg2)
        {
            // Negates the same Equals call, so == and != always give opposite answers.
            return !(arg1.Equals(arg2));
        }
        #endregion
    }
}
