/*
 * Holds the attribute record of one item as a mutable value type. The record has names and unit
 * text, a CheckInfo array, two ushort counts, a run of byte codes, menu numbers, a comment and a
 * return code. Every member is a plain get/set property over a private field, and no setter
 * validates anything. The three string getters turn a stored null into the empty string; CheckInf
 * does not. Equals hands off to a shared field-comparing helper. GetHashCode is written to agree
 * with it by hashing array elements rather than the array reference, and the == and != operators
 * both go through Equals.
 */
namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public struct RdItemAtr
    {
        /// <summary>
        /// The string fields may hold null. Only the ItemName, EngUnit and ItemComment getters map
        /// that to the empty string, while GetHashCode reads these raw fields.
        /// </summary>
        private string itemName;
        private string engUnit;
        /// <summary>
        /// May be null or empty. The property stores and returns the array reference itself, never
        /// a copy.
        /// </summary>
        private CheckInfo[] checkInf;
        /// <summary>
        /// Counts of 0 to 65535, stored as given with no range check.
        /// </summary>
        private ushort array1Num;
        private ushort array2Num;
        /// <summary>
        /// Each byte field below holds whatever 0 to 255 value was last set; no property rejects
        /// any value.
        /// </summary>
        private byte dataType;
        private byte dataSize;
        private byte fcsdType;
        private byte fcsdSize;
        private byte figure;
        private byte format;
        private byte dispForm;
        private byte dpType;
        private byte decimalPoint;
        private byte xPosition;
        private byte yPosition;
        private byte incDecMethod;
        private byte accessLevel;
        private byte trendGather;
        private byte trendType;
        private byte dataConv;
        private byte tableNo;
        private byte dblAuthentication;
        /// <summary>
        /// The ushort fields from here on are likewise stored without checks, and all of them feed
        /// the hash.
        /// </summary>
        private ushort dataControl;
        private ushort menuTopNumber;
        private ushort menuNumber;
        private string itemComment;
        private ushort rtnCode;
        private byte cDataType;

        /// <summary>
        /// Gets or sets itemName
        /// </summary>
        public string ItemName
        {
            get
            {
                // A stored null comes back as the empty string, so callers never see null here
                // even though the setter accepts it.
                return this.itemName == null ? string.Empty : this.itemName;
            }
            set
            {
                // No null or length check, unlike RdItemAtrReq.ItemName, which throws on null or
                // over-long text.
                this.itemName = value;
            }
        }

        /// <summary>
        /// Gets or sets engUnit
        /// </summary>
        public string EngUnit
        {
            get
            {
                // Same null-to-empty mapping as ItemName; the raw field keeps the null.
                return this.engUnit == null ? string.Empty : this.engUnit;
            }
            set
            {
                this.engUnit = value;
            }
        }

        /// <summary>
        /// Gets or sets checkinf
        /// </summary>
        public CheckInfo[] CheckInf
        {
            get
            {
                // Returns the stored reference, so copies of this struct share one array and an
                // element changed through one copy shows in all of them.
                return this.checkInf;
            }
            set
            {
                // Keeps the caller's array. Later edits the caller makes to that array change this
                // value's equality and hash.
                this.checkInf = value;
            }
        }

        /// <summary>
        /// Gets or sets Array1Num
        /// </summary>
        public ushort Array1Num
        {
            get
            {
                return this.array1Num;
            }
            set
            {
                this.array1Num = value;
            }
        }

        /// <summary>
        /// Gets or sets Array2Num
        /// </summary>
        public ushort Array2Num
        {
            get
            {
                return this.array2Num;
            }
            set
            {
                this.array2Num = value;
            }
        }

        /// <summary>
        /// Gets or sets DataType
        /// </summary>
        public byte DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                this.dataType = value;
            }
        }

        /// <summary>
        /// Gets or sets DataSize
        /// </summary>
        public byte DataSize
        {
            get
            {
                return this.dataSize;
            }
            set
            {
                this.dataSize = value;
            }
        }

        /// <summary>
        /// Gets or sets FcsdType
        /// </summary>
        public byte FcsdType
        {
            get
            {
                return this.fcsdType;
            }
            set
            {
                this.fcsdType = value;
            }
        }

        /// <summary>
        /// Gets or sets FcsdSize
        /// </summary>
        public byte FcsdSize
        {
            get
            {
                return this.fcsdSize;
            }
            set
            {
                this.fcsdSize = value;
            }
        }

        /// <summary>
        /// Gets or sets Figure
        /// </summary>
        public byte Figure
        {
            get
            {
                return this.figure;
            }
            set
            {
                this.figure = value;
            }
        }

        /// <summary>
        /// Gets or sets Format
        /// </summary>
        public byte Format
        {
            get
            {
                return this.format;
            }
            set
            {
                this.format = value;
            }
        }

        /// <summary>
        /// Gets or sets DispForm
        /// </summary>
        public byte DispForm
        {
            get
            {
                return this.dispForm;
            }
            set
            {
                this.dispForm = value;
            }
        }

        /// <summary>
        /// Gets or sets DpType
        /// </summary>
        public byte DpType
        {
            get
            {
                return this.dpType;
            }
            set
            {
                this.dpType = value;
            }
        }

        /// <summary>
        /// Gets or sets DecimalPoint
        /// </summary>
        public byte DecimalPoint
        {
            get
            {
                return this.decimalPoint;
            }
            set
            {
                this.decimalPoint = value;
            }
        }

        /// <summary>
        /// Gets or sets XPosition
        /// </summary>
        public byte XPosition
        {
            get
            {
                return this.xPosition;
            }
            set
            {
                this.xPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets YPosition
        /// </summary>
        public byte YPosition
        {
            get
            {
                return this.yPosition;
            }
            set
            {
                this.yPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets IncDecMethod
        /// </summary>
        public byte IncDecMethod
        {
            get
            {
                return this.incDecMethod;
            }
            set
            {
                this.incDecMethod = value;
            }
        }

        /// <summary>
        /// Gets or sets AccessLevel
        /// </summary>
        public byte AccessLevel
        {
            get
            {
                return this.accessLevel;
            }
            set
            {
                this.accessLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets TrendGather
        /// </summary>
        public byte TrendGather
        {
            get
            {
                return this.trendGather;
            }
            set
            {
                this.trendGather = value;
            }
        }

        /// <summary>
        /// Gets or sets TrendType
        /// </summary>
        public byte TrendType
        {
            get
            {
                return this.trendType;
            }
            set
            {
                this.trendType = value;
            }
        }

        /// <summary>
        /// Gets or sets DataConv
        /// </summary>
        public byte DataConv
        {
            get
            {
                return this.dataConv;
            }
            set
            {
                this.dataConv = value;
            }
        }

        /// <summary>
        /// Gets or sets TableNo
        /// </summary>
        public byte TableNo
        {
            get
            {
                return this.tableNo;
            }
            set
            {
                this.tableNo = value;
            }
        }

        /// <summary>
        /// Gets or sets DblAuthentication
        /// </summary>
        public byte DblAuthentication
        {
            get
            {
                return this.dblAuthentication;
            }
            set
            {
                this.dblAuthentication = value;
            }
        }

        /// <summary>
        /// Gets or sets DataControl
        /// </summary>
        public ushort DataControl
        {
            get
            {
                return this.dataControl;
            }
            set
            {
                this.dataControl = value;
            }
        }

        /// <summary>
        /// Gets or sets MenuTopNumber
        /// </summary>
        public ushort MenuTopNumber
        {
            get
            {
                return this.menuTopNumber;
            }
            set
            {
                this.menuTopNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets MenuNumber
        /// </summary>
        public ushort MenuNumber
        {
            get
            {
                return this.menuNumber;
            }
            set
            {
                this.menuNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets ItemComment
        /// </summary>
        public string ItemComment
        {
            get
            {
                // Null maps to the empty string here too, while the hash still uses the raw field.
                return this.itemComment == null ? string.Empty : this.itemComment;
            }
            set
            {
                this.itemComment = value;
            }
        }

        /// <summary>
        /// Gets or sets RtnCode
        /// </summary>
        public ushort RtnCode
        {
            get
            {
                return this.rtnCode;
            }
            set
            {
                this.rtnCode = value;
            }
        }

        /// <summary>
        /// Gets or sets cDataType
        /// </summary>
        public byte CDataType
        {
            get
            {
                return this.cDataType;
            }
            set
            {
                this.cDataType = value;
            }
        }

        /// <summary>
        /// Builds the hash from the raw fields, not the properties, and every field of the struct
        /// takes part, so it stays in step with a field-by-field Equals.
        /// </summary>
        public override int GetHashCode()
        {
            int commentHash = 0;
            if (this.itemComment != null)
            {
                commentHash = this.itemComment.GetHashCode();
            }
            int nameHash = 0;
            if (this.itemName != null)
            {
                nameHash = this.itemName.GetHashCode();
            }
            int unitHash = 0;
            if (this.engUnit != null)
            {
                unitHash = this.engUnit.GetHashCode();
            }
            // Starts at 0, so a null array and an empty array produce the same part.
            int checkInfHash = 0;
            if (this.checkInf != null)
            {
                // Hashes the elements, so equal elements in separate arrays give the same hash,
                // as Equals compares them.
                foreach (CheckInfo checkInfo in this.checkInf)
                {
                    // Exclusive-or makes this part independent of element order, and a pair of
                    // equal elements cancels. An array holding element a twice gives 0, the same
                    // as an empty array.
                    checkInfHash ^= checkInfo.GetHashCode();
                }
            }
            // The fields are combined with exclusive-or, so equal byte fields cancel; for example
            // XPosition 3 and YPosition 3 contribute 0. Null members contribute 0.
            return this.array1Num.GetHashCode() ^
                   this.array2Num.GetHashCode() ^
                   this.dataType.GetHashCode() ^
                   this.dataSize.GetHashCode() ^
                   this.fcsdType.GetHashCode() ^
                   this.fcsdSize.GetHashCode() ^
                   this.figure.GetHashCode() ^
                   this.format.GetHashCode() ^
                   this.dispForm.GetHashCode() ^
                   this.dpType.GetHashCode() ^
                   this.decimalPoint.GetHashCode() ^
                   this.xPosition.GetHashCode() ^
                   this.yPosition.GetHashCode() ^
                   this.incDecMethod.GetHashCode() ^
                   this.accessLevel.GetHashCode() ^
                   this.trendGather.GetHashCode() ^
                   this.trendType.GetHashCode() ^
                   this.dataConv.GetHashCode() ^
                   this.tableNo.GetHashCode() ^
                   this.dblAuthentication.GetHashCode() ^
                   this.dataControl.GetHashCode() ^
                   this.menuTopNumber.GetHashCode() ^
                   this.menuNumber.GetHashCode() ^
                   this.rtnCode.GetHashCode() ^
                   this.cDataType.GetHashCode() ^
                   checkInfHash ^
                   unitHash ^
                   nameHash ^
                   commentHash;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return InnerCommon.Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// Passing arg2 to Equals(object) boxes it; the result is the field-by-field comparison
        /// that Equals performs.
        /// </summary>
        public static bool operator ==(RdItemAtr arg1, RdItemAtr arg2)
        {
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Negates the same Equals call, so == and != always give opposite answers.
        /// </summary>
        public static bool operator !=(RdItemAtr arg1, RdItemAtr arg2)
        {
            return !arg1.Equals(arg2);
        }
    }
}
