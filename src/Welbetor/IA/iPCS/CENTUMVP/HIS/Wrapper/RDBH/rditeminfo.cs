using System.Runtime.InteropServices;
using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// <summary lang="en">_RdItemInfo</summary>
    /// <summary lang="jp">_RdItemInfo</summary>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RdItemInfo
    {
        /// <summary>
        /// <summary lang="en">Item name</summary>
        /// <summary lang="jp">アイテム名</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 8)]
        internal byte[] itemName;

        /// <summary>
        /// <summary lang="en">Engineering unit</summary>
        /// <summary lang="jp">工業単位</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 8)]
        internal byte[] engUnit;

        /// <summary>
        /// <summary lang="en">Array number (the first dimension of an array)</summary>
        /// <summary lang="jp">配列数（配列の第1添え字）</summary>
        /// </summary>
        ushort array1Num;
        
        /// <summary>
        /// <summary lang="en">Array number (the second dimension of an array)</summary>
        /// <summary lang="jp">配列数（配列の第2添え字）</summary>
        /// </summary>
        ushort array2Num;

        /// <summary>
        /// <summary lang="en">Data type</summary>
        /// <summary lang="jp">データ型</summary>
        /// </summary>
        byte dataType;

        /// <summary>
        /// <summary lang="en">Data size (the number of bytes)</summary>
        /// <summary lang="jp">データサイズ（バイト数）</summary>
        /// </summary>
        byte dataSize;

        /// <summary>
        /// <summary lang="en">Figure (number of digits of numerical value data part)</summary>
        /// <summary lang="jp">けた数（数値のデータ部の桁数）</summary>
        /// </summary>
        byte figure;

        /// <summary>
        /// <summary lang="en">Display format (integer number/real number)</summary>
        /// <summary lang="jp">表示フォーマット（整数/実数）</summary>
        /// </summary>
        byte format;

        /// <summary>
        /// <summary lang="en">Display form</summary>
        /// <summary lang="jp">表示形式</summary>
        /// </summary>
        byte dispForm;

        /// <summary>
        /// <summary lang="en">_Data type(character string/value)</summary>
        /// <summary lang="jp">_データ型（文字列／数値）</summary>
        /// </summary>
        byte dpType;

        /// <summary>
        /// <summary lang="en">The number of decimal places in the real number display format</summary>
        /// <summary lang="jp">実数表示形式時の小数点以下桁数</summary>
        /// </summary>
        byte decimalPoint;

        /// <summary>
        /// <summary lang="en">Position </summary>
        /// <summary lang="jp">位置 </summary>
        /// </summary>
        byte xPosition, yPosition;

        /// <summary>
        /// <summary lang="en">Increase and decrease method for adjustment value</summary>
        /// <summary lang="jp">調整値の増減方法</summary>
        /// </summary>
        byte incDecMethod;

        /// <summary>
        /// <summary lang="en">Security setting target level</summary>
        /// <summary lang="jp">セキュリティの設定対象レベル</summary>
        /// </summary>
        byte accessLevel;

        /// <summary>
        /// <summary lang="en">Is there a double authentication function? (Obsolete)</summary>
        /// <summary lang="jp">二重認証機能の有無（廃止）</summary>
        /// </summary>
        byte dblAuthentication;

        /// <summary>
        /// <summary lang="en">Item comment</summary>
        /// <summary lang="jp">アイテムコメント</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 16)]
        internal byte[] itemComment;

        /// <summary>
        /// <summary lang="en">Response information to logical node</summary>
        /// <summary lang="jp">論理ノードへの応答情報</summary>
        /// </summary>
        ushort rtnCode;

        /// <summary>
        /// <summary lang="en">Display data type</summary>
        /// <summary lang="jp">表示データ型</summary>
        /// </summary>
        byte cDataType;

        /// <summary>
        /// <summary lang="en">not use</summary>
        /// <summary lang="jp">not use</summary>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1,SizeConst = 5)]
        byte[] dummy2;

        /// <summary>
        /// <summary lang="en">Item name</summary>
        /// <summary lang="jp">アイテム名</summary>
        /// </summary>
        public String ItemName
        {
            // Unset strings read as empty, not null.
            get 
            {
                byte[] byteArrayValue = this.itemName;

                if (byteArrayValue == null)
                {
                    return string.Empty;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // Must match SizeConst = 8 on itemName. The array is reallocated so earlier struct
                // copies keep their bytes.
                byte[] byteArrayValue = new byte[8];
                this.itemName = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// <summary lang="en">Engineering unit</summary>
        /// <summary lang="jp">工業単位</summary>
        /// </summary>
        public String EngUnit
        {
            get 
            {
                byte[] byteArrayValue = this.engUnit;
                if (byteArrayValue == null)
                {
                    return string.Empty;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // Must match SizeConst = 8 on engUnit.
                byte[] byteArrayValue = new byte[8];
                this.engUnit = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// <summary lang="en">Array number (the first dimension of an array)</summary>
        /// <summary lang="jp">配列数（配列の第1添え字）</summary>
        /// </summary>
        public ushort Array1Num
        {
            get { return array1Num; }
            set { array1Num = value; }
        }

        /// <summary>
        /// <summary lang="en">Array number (the second dimension of an array)</summary>
        /// <summary lang="jp">配列数（配列の第2添え字）</summary>
        /// </summary>
        public ushort Array2Num
        {
            get { return array2Num; }
            set { array2Num = value; }
        }

        /// <summary>
        /// <summary lang="en">Data type</summary>
        /// <summary lang="jp">データ型</summary>
        /// </summary>
        public byte DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// <summary lang="en">Data size (the number of bytes)</summary>
        /// <summary lang="jp">データサイズ（バイト数）</summary>
        /// </summary>
        public byte DataSize
        {
            get { return dataSize; }
            set { dataSize = value; }
        }

        /// <summary>
        /// <summary lang="en">Figure (number of digits of numerical value data part)</summary>
        /// <summary lang="jp">けた数（数値のデータ部の桁数）</summary>
        /// </summary>
        public byte Figure
        {
            get { return figure; }
            set { figure = value; }
        }

        /// <summary>
        /// <summary lang="en">Display format (integer number/real number)</summary>
        /// <summary lang="jp">表示フォーマット（整数/実数）</summary>
        /// </summary>
        public byte Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// <summary lang="en">Display form</summary>
        /// <summary lang="jp">表示形式</summary>
        /// </summary>
        public byte DispForm
        {
            get { return dispForm; }
            set { dispForm = value; }
        }

        /// <summary>
        /// <summary lang="en">_Data type(character string/value)</summary>
        /// <summary lang="jp">_データ型（文字列／数値）</summary>
        /// </summary>
        public byte DpType
        {
            get { return dpType; }
            set { dpType = value; }
        }

        /// <summary>
        /// <summary lang="en">The number of decimal places in the real number display format</summary>
        /// <summary lang="jp">実数表示形式時の小数点以下桁数</summary>
        /// </summary>
        public byte DecimalPoint
        {
            get { return decimalPoint; }
            set { decimalPoint = value; }
        }

        /// <summary>
        /// <summary lang="en">Position </summary>
        /// <summary lang="jp">位置 </summary>
        /// </summary>
        public byte XPosition
        {
            get { return xPosition; }
            set { xPosition = value; }
        }

        /// <summary>
        /// <summary lang="en">Position </summary>
        /// <summary lang="jp">位置 </summary>
        /// </summary>
        public byte YPosition
        {
            get { return yPosition; }
            set { yPosition = value; }
        }

        /// <summary>
        /// <summary lang="en">Increase and decrease method for adjustment value</summary>
        /// <summary lang="jp">調整値の増減方法</summary>
        /// </summary>
        public byte IncDecMethod
        {
            get { return incDecMethod; }
            set { incDecMethod = value; }
        }

        /// <summary>
        /// <summary lang="en">Security setting target level</summary>
        /// <summary lang="jp">セキュリティの設定対象レベル</summary>
        /// </summary>
        public byte AccessLevel
        {
            get { return accessLevel; }
            set { accessLevel = value; }
        }

        /// <summary>
        /// <summary lang="en">Is there a double authentication function? (Obsolete)</summary>
        /// <summary lang="jp">二重認証機能の有無（廃止）</summary>
        /// </summary>
        public byte DblAuthentication
        {
            // The field is still part of the layout and the hash even though its comment marks it
            // obsolete. Removing it would shift every field after it.
            get { return dblAuthentication; }
            set { dblAuthentication = value; }
        }

        /// <summary>
        /// <summary lang="en">Item comment</summary>
        /// <summary lang="jp">アイテムコメント</summary>
        /// </summary>
        public String ItemComment
        {
            get 
            {
                byte[] byteArrayValue = this.itemComment;
                if (byteArrayValue == null)
                {
                    return string.Empty;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // Must match SizeConst = 16 on itemComment.
                byte[] byteArrayValue = new byte[16];
                this.itemComment = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// <summary lang="en">Response information to logical node</summary>
        /// <summary lang="jp">論理ノードへの応答情報</summary>
        /// </summary>
        public ushort RtnCode
        {
            get { return rtnCode; }
            set { rtnCode = value; }
        }

        /// <summary>
        /// <summary lang="en">Display data type</summary>
        /// <summary lang="jp">表示データ型</summary>
        /// </summary>
        public byte CDataType
        {
            get { return cDataType; }
            set { cDataType = value; }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // The three string fields add 0 when their arrays are null. Otherwise they add the
            // hash of the decoded text.
            int itemNameHash; int engUnitHash; int commentHash;

            if (itemName == null)
            {
                itemNameHash = 0;
            }
            else
            {
                itemNameHash = ItemName.GetHashCode();
            }
            if (engUnit == null)
            {
                engUnitHash = 0;
            }
            else
            {
                engUnitHash = EngUnit.GetHashCode();
            }
            if (itemComment == null)
            {
                commentHash = 0;
            }
            else
            {
                commentHash = ItemComment.GetHashCode();
            }
            // The dummy2 padding is left out of the hash, so padding bytes never affect it. Byte
            // and ushort hash to their own values, so equal values in any two fields cancel. For
            // example, figure = 4 and decimalPoint = 4 give 4 ^ 4 = 0.
            return array1Num.GetHashCode() ^
                   array2Num.GetHashCode() ^
                   dataType.GetHashCode() ^
                   dataSize.GetHashCode() ^
                   figure.GetHashCode() ^
                   format.GetHashCode() ^
                   dispForm.GetHashCode() ^
                   dpType.GetHashCode() ^
                   decimalPoint.GetHashCode() ^
                   xPosition.GetHashCode() ^
                   yPosition.GetHashCode() ^
                   incDecMethod.GetHashCode() ^
                   accessLevel.GetHashCode() ^
                   dblAuthentication.GetHashCode() ^
                   rtnCode.GetHashCode() ^
                   cDataType.GetHashCode() ^
                   commentHash ^
                   engUnitHash ^
                   itemNameHash;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return InnerCommon.Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator == (RdItemInfo arg1, RdItemInfo arg2) 
        {
            // Equality is left to Equals, which compares the arrays by content. The hash above uses
            // every field except the padding.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator != (RdItemInfo arg1, RdItemInfo arg2) 
        {
            return !(arg1.Equals(arg2));
        }
    }
}
