/*
 * Describes one data-write request in a layout fixed for marshalling. It holds a 16-byte batch ID
 * and 8-byte common block and item names as byte buffers, two short array indexes, the value as
 * RdData, its type code and 7 bytes of padding. The name properties convert through DataMarshal
 * and, unlike most sibling structs, return null instead of empty text when a buffer was never set.
 * RdWriteReqMarshaler reads these properties to fill the native _RdWrtReq, so their values are
 * what the native side receives.
 */
using System;
using System.Runtime.InteropServices;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// データ書込み要求リスト
    /// </summary>
    public struct RdWriteReq
    {
        /// <summary>
        /// バッチ ID 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        byte[] batchID;

        /// <summary>
        /// コモンブロック名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] commonBlockName;

        /// <summary>
        /// アイテム名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        byte[] itemName;

        /// <summary>
        /// 配列番号１
        /// </summary>
        short array1;

        /// <summary>
        /// 配列番号２
        /// </summary>
        short array2;

        /// <summary>
        /// データ値
        /// </summary>
        RdData data;

        /// <summary>
        /// 値の種別
        /// </summary>
        ValueTypeCode type;

        /// <summary>
        /// ダミー領域
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        byte[] dummy;

        /// <summary>
        /// バッチ ID
        /// </summary>
        public string BatchID
        {
            get 
            {
                // An unset batch ID gives null here, not string.Empty, and that null is what the
                // marshaler's checkName receives.
                if (batchID == null)
                {
                    return null;
                }
                return DataMarshal.ByteArrayToString(batchID);
            }
            set
            {
                // Each set allocates a new 16-byte buffer sized to the SizeConst above; an
                // existing buffer is never reused.
                this.batchID = new byte[16];
                DataMarshal.StringToByteArray(value, this.batchID);
            }
        }

        /// <summary>
        /// コモンブロック名
        /// </summary>
        public string CommonBlockName
        {
            get 
            {
                if (commonBlockName == null)
                {
                    return null;
                }
                return DataMarshal.ByteArrayToString(commonBlockName);
            }
            set
            {
                // 8 bytes, matching the SizeConst on commonBlockName. The marshaler also checks
                // the name against Constants.MaxCommonBlockNameLength.
                this.commonBlockName = new byte[8];
                DataMarshal.StringToByteArray(value, this.commonBlockName);
            }
        }

        /// <summary>
        /// アイテム名
        /// </summary>
        public string ItemName
        {
            get 
            {
                if (itemName == null)
                {
                    return null;
                }
                return DataMarshal.ByteArrayToString(itemName);
            }
            set
            {
                // 8 bytes, matching the SizeConst on itemName. The marshaler checks the name
                // against Constants.MaxItemNameLength.
                this.itemName = new byte[8];
                DataMarshal.StringToByteArray(value, this.itemName);
            }
        }

        /// <summary>
        /// 配列番号１ 
        /// </summary>
        public short Array1
        {
            // Signed 16-bit indexes, copied unchanged into the native record by the marshaler.
            get { return array1; }
            set { array1 = value; }
        }

        /// <summary>
        /// 配列番号２ 
        /// </summary>
        public short Array2
        {
            get { return array2; }    
            set { array2 = value; }
        }

        /// <summary>
        /// データ値
        /// </summary>
        public RdData Data
        {
            // The marshaler copies this value by value into the native record's data area.
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// 値の種別
        /// </summary>
        public ValueTypeCode Type
        {
            // When the native record is built, the marshaler stores this enum in a single byte.
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// ハッシュ コードを返します。
        /// </summary>
        /// <returns>ハッシュ コード 返します。</returns>
        public override int GetHashCode()
        {
            int name1Hash;
            if (batchID == null)
            {
                name1Hash = 0;
            }
            else
            {
                // The hash uses the decoded text, not the array reference. Two separate buffers
                // with the same contents therefore hash alike, which fits the content comparison
                // done by Equals.
                name1Hash = DataMarshal.ByteArrayToString(batchID).GetHashCode();
            }

            int name2Hash;
            if (commonBlockName == null)
            {
                name2Hash = 0;
            }
            else
            {
                name2Hash = DataMarshal.ByteArrayToString(commonBlockName).GetHashCode();
            }

            int name3Hash;
            if (itemName == null)
            {
                name3Hash = 0;
            }
            else
            {
                name3Hash = DataMarshal.ByteArrayToString(itemName).GetHashCode();
            }
            
            int nameHash = name3Hash ^ name2Hash ^ name1Hash;

            // 上記以外のハッシュを計算
            int hash = array1.GetHashCode()
                    ^ array2.GetHashCode()
                    ^ type.GetHashCode();

            // The data value is not part of the hash, so requests that differ only in the value
            // written share a hash and only Equals tells them apart.
            return hash ^ nameHash;
        }
    
        #region // 比較演算子

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// 比較演算子「==」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator ==(RdWriteReq arg1, RdWriteReq arg2)
        {
            // Field-by-field Equals. Byte arrays compare by content.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// 比較演算子「!=」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator !=(RdWriteReq arg1, RdWriteReq arg2)
        {
            // The negation of Equals, so it too goes through Utility.FieldsEqual.
            return !arg1.Equals(arg2);
        }

        #endregion

    }
}
