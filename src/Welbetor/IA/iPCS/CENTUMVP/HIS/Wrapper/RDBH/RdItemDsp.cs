/*
 * Holds one item's display parameters as a value type: names, engineering unit and comment as
 * strings, and array indexes, layout, format, access and return-code values as bytes and ushorts.
 * The four string properties return string.Empty on read when their field is null, but the fields
 * themselves keep null. GetHashCode folds every field but dummy2 together with XOR. The == and !=
 * operators defer to the inherited ValueType.Equals, which compares the fields one by one, so
 * values that compare equal always hash alike.
 */
using System;
using System.Runtime.InteropServices;

using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// アイテム表示パラメータ情報
    /// </summary>
    public struct RdItemDsp
    {
        /// <summary>
        /// コモンブロック名
        /// </summary>
        string commonName;

        /// <summary>
        /// アイテム名
        /// </summary>
        string itemName;

        /// <summary>
        /// EU単位
        /// </summary>
        string engUnit;

        /// <summary>
        /// 配列番号１
        /// </summary>
        ushort array1;

        /// <summary>
        /// 配列番号２
        /// </summary>
        ushort array2;

        /// <summary>
        /// データ型
        /// </summary>
        byte dataType;

        /// <summary>
        /// データサイズ
        /// </summary>
        byte dataSize;

        /// <summary>
        /// 整数部桁数
        /// </summary>
        byte figure;

        /// <summary>
        /// 表示桁数
        /// </summary>
        byte format;

        /// <summary>
        /// 数値形式
        /// </summary>
        byte dispForm;

        /// <summary>
        /// 入力形態
        /// </summary>
        byte dpType;

        /// <summary>
        /// 小数点有無
        /// </summary>
        byte decimalPoint;

        /// <summary>
        /// 入力X座標
        /// </summary>
        byte xPosition;

        /// <summary>
        /// 入力Y座標
        /// </summary>
        byte yPosition;

        /// <summary>
        /// 数値増減方法
        /// </summary>
        byte incDecMethod;

        /// <summary>
        /// 設定アクセスレベル
        /// </summary>
        byte accessLevel;

        /// <summary>
        /// 広域HIS試運転設定の要/不要
        /// </summary>
        byte dblAuthentication;

        /// <summary>
        /// アイテムコメント
        /// </summary>
        string itemComment;

        /// <summary>
        /// リターンコード
        /// </summary>
        ushort rtnCode;

        /// <summary>
        /// ユニットレシピ番号
        /// </summary>
        byte unitRcpNo;

        /// <summary>
        /// ユニット操作ステップ番号
        /// </summary>
        byte opeStepNo;

        /// <summary>
        /// ダミー2
        /// </summary>
        private byte[] dummy2;

        /// <summary>
        /// コモンブロック名
        /// </summary>
        public string CommonName
        {
            // A never-set or null-assigned name reads as string.Empty, but the field stays null.
            // So a struct whose name is null and one whose name is "" read the same, yet differ in
            // Equals and in GetHashCode (0 versus the hash of "").
            get 
            {
                if(this.commonName == null)
                {
                    return string.Empty;
                }
                return commonName; 
            }
            // The setter stores null as given; only the getter substitutes the empty string.
            set { commonName = value; }
        }

        /// <summary>
        /// アイテム名
        /// </summary>
        public string ItemName
        {
            get
            {
                // Same null-to-empty rule as CommonName; Equals and the hash still see the raw
                // field.
                if (this.itemName == null)
                {
                    return string.Empty;
                }

                return itemName;
            }
            set { itemName = value; }
        }

        /// <summary>
        /// EU単位
        /// </summary>
        public string EngUnit
        {
            // An unset unit reads as empty text rather than null, so callers can format it without
            // a null check.
            get
            {
                if (this.engUnit == null)
                {
                    return string.Empty;
                }

                return engUnit;
            }
            set { engUnit = value; }
        }

        /// <summary>
        /// 配列番号１
        /// </summary>
        public ushort Array1
        {
            // Array indexes are unsigned 16-bit here, 0 to 65535, and no range is checked on set.
            get { return array1; }
            set { array1 = value; }
        }

        /// <summary>
        /// 配列番号２
        /// </summary>
        public ushort Array2
        {
            get { return array2; }
            set { array2 = value; }
        }

        /// <summary>
        /// データ型
        /// </summary>
        public byte DataType
        {
            // DataType, DataSize and the display fields after them are kept as raw bytes with no
            // validation; any value from 0 to 255 is stored as given.
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// データサイズ
        /// </summary>
        public byte DataSize
        {
            get { return dataSize; }
            set { dataSize = value; }
        }

        /// <summary>
        /// 整数部桁数
        /// </summary>
        public byte Figure
        {
            get { return figure; }
            set { figure = value; }
        }

        /// <summary>
        /// 表示桁数
        /// </summary>
        public byte Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// 数値形式
        /// </summary>
        public byte DispForm
        {
            get { return dispForm; }
            set { dispForm = value; }
        }

        /// <summary>
        /// 入力形態
        /// </summary>
        public byte DpType
        {
            get { return dpType; }
            set { dpType = value; }
        }

        /// <summary>
        /// 小数点有無
        /// </summary>
        public byte DecimalPoint
        {
            get { return decimalPoint; }
            set { decimalPoint = value; }
        }

        /// <summary>
        /// 入力X座標
        /// </summary>
        public byte XPosition
        {
            get { return xPosition; }
            set { xPosition = value; }
        }

        /// <summary>
        /// 入力Y座標
        /// </summary>
        public byte YPosition
        {
            get { return yPosition; }
            set { yPosition = value; }
        }

        /// <summary>
        /// 数値増減方法
        /// </summary>
        public byte IncDecMethod
        {
            get { return incDecMethod; }
            set { incDecMethod = value; }
        }

        /// <summary>
        /// 設定アクセスレベル
        /// </summary>
        public byte AccessLevel
        {
            get { return accessLevel; }
            set { accessLevel = value; }
        }

        /// <summary>
        /// 広域HIS試運転設定の要/不要
        /// </summary>
        public byte DblAuthentication
        {
            get { return dblAuthentication; }
            set { dblAuthentication = value; }
        }

        /// <summary>
        /// アイテムコメント
        /// </summary>
        public string ItemComment
        {
            // ItemComment reads as string.Empty when its field is null, like the three name
            // properties above.
            get 
            {
                if (this.itemComment == null)
                {
                    return string.Empty;
                }

                return itemComment;
            }
            set { itemComment = value; }
        }

        /// <summary>
        /// リターンコード
        /// </summary>
        public ushort RtnCode
        {
            // The return code is stored and returned unchanged; nothing in this struct interprets
            // it.
            get { return rtnCode; }
            set { rtnCode = value; }
        }

        /// <summary>
        /// ユニットレシピ番号
        /// </summary>
        public byte UnitRcpNo
        {
            get { return unitRcpNo; }
            set { unitRcpNo = value; }
        }

        /// <summary>
        /// ユニット操作ステップ番号
        /// </summary>
        public byte OpeStepNo
        {
            get { return opeStepNo; }
            set { opeStepNo = value; }
        }

        /// <summary>
        /// ハッシュ コードを返します。
        /// </summary>
        /// <returns>ハッシュ コード 返します。</returns>
        public override int GetHashCode()
        {
            // A null string contributes 0 instead of calling GetHashCode on null, which would
            // throw; this is what lets a default struct, with all four strings null, be hashed.
            int name1Hash = 0;
            if (commonName != null)
            {
                name1Hash = commonName.GetHashCode();
            }

            int name2Hash = 0;
            if (itemName != null)
            {
                name2Hash = itemName.GetHashCode();
            }

            int name3Hash = 0;
            if (engUnit != null)
            {
                name3Hash = engUnit.GetHashCode();
            }

            int name4Hash = 0;
            if (itemComment != null)
            {
                name4Hash = itemComment.GetHashCode();
            }

            // 上記以外のハッシュを計算
            int hash = array1.GetHashCode()
                    ^ array2.GetHashCode()
                    ^ dataType.GetHashCode()
                    ^ dataSize.GetHashCode()
                    ^ figure.GetHashCode()
                    ^ format.GetHashCode()
                    ^ dispForm.GetHashCode()
                    ^ dpType.GetHashCode()
                    ^ decimalPoint.GetHashCode()
                    ^ xPosition.GetHashCode()
                    ^ yPosition.GetHashCode()
                    ^ incDecMethod.GetHashCode()
                    ^ accessLevel.GetHashCode()
                    ^ dblAuthentication.GetHashCode()
                    ^ rtnCode.GetHashCode()
                    ^ unitRcpNo.GetHashCode()
                    ^ opeStepNo.GetHashCode();

            // XOR ignores order and lets equal values cancel. A byte or ushort hashes to its own
            // value, so dataType 3 and format 3 give 3 ^ 3 = 0, the same as both being 0. Such
            // collisions only cost lookup speed, because Equals still decides equality.
            return hash
                    ^ name1Hash
                    ^ name2Hash
                    ^ name3Hash
                    ^ name4Hash;
        }

        #region // 比較演算子

        /// <summary>
        /// 比較演算子「==」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator ==(RdItemDsp arg1, RdItemDsp arg2)
        {
            // No Equals override is declared here, so this is ValueType.Equals. It compares the
            // fields one by one through reflection, with strings compared by content.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// 比較演算子「!=」
        /// </summary>
        /// <param name="arg1">引数１</param>
        /// <param name="arg2">引数２</param>
        /// <returns>真（true）or偽（false）</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static Boolean operator !=(RdItemDsp arg1, RdItemDsp arg2)
        {
            // The exact negation of ==, so for any pair exactly one of the two operators is true.
            return !arg1.Equals(arg2);
        }

        #endregion
    }
}
