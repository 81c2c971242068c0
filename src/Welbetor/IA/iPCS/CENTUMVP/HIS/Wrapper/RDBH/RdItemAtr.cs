namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// Attribute record for one item: names, display settings, check info and a return code.
    /// </summary>
    public struct RdItemAtr
    {
        private string itemName;
        private string engUnit;
        private CheckInfo[] checkInf;
        private ushort array1Num;
        private ushort array2Num;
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
                // A null field is reported as an empty string; the setter still stores null as
                // given.
                return this.itemName == null ? string.Empty : this.itemName;
            }
            set
            {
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
                // Returned without copying, so callers share the array with this struct and with
                // any copy of it.
                return this.checkInf;
            }
            set
            {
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

        public override int GetHashCode()
        {
            int hash;
            int hash1;
            int hash2;
            int hash3 = 0;
            if (this.itemComment != null)
            {
                hash3 = this.itemComment.GetHashCode();
            }
            hash2 = 0;
            if (this.itemName != null)
            {
                // Reads through the property, but the field is known to be non-null here so the
                // result is the field's hash.
                hash2 = this.ItemName.GetHashCode();
            }
            hash1 = 0;
            if (this.engUnit != null)
            {
                hash1 = this.engUnit.GetHashCode();
            }
            CheckInfo[] checkInfos = this.checkInf;
            hash = 0;
            if (checkInfos != null)
            {
                // Hashes the elements, so equal elements in separate arrays give the same hash,
                // as Equals compares them.
                foreach (CheckInfo checkInfo in checkInfos)
                {
                    hash ^= checkInfo.GetHashCode();
                }
            }
            byte accessLevel = this.accessLevel;
            ushort num = this.array1Num;
            ushort num1 = this.array2Num;
            byte num2 = this.cDataType;
            ushort num3 = this.dataControl;
            byte num4 = this.dataConv;
            // DataSize and DispForm are read through their properties, which return the fields
            // unchanged.
            byte num5 = this.DataSize;
            byte num6 = this.dataType;
            byte num7 = this.dblAuthentication;
            byte num8 = this.decimalPoint;
            byte num9 = this.DispForm;
            byte num10 = this.dpType;
            byte num11 = this.fcsdSize;
            byte num12 = this.fcsdType;
            byte num13 = this.figure;
            byte num14 = this.format;
            byte num15 = this.incDecMethod;
            ushort num16 = this.menuNumber;
            ushort num17 = this.menuTopNumber;
            ushort num18 = this.rtnCode;
            byte num19 = this.tableNo;
            byte num20 = this.trendGather;
            byte num21 = this.trendType;
            byte num22 = this.xPosition;
            byte num23 = this.yPosition;
            // The fields are combined with exclusive-or, so equal byte fields cancel; for example
            // XPosition 3 and YPosition 3 contribute 0.
            int num24 = num23.GetHashCode() ^ num22.GetHashCode();
            int num25 = num24 ^ num21.GetHashCode();
            int num26 = num25 ^ num20.GetHashCode();
            int num27 = num26 ^ num19.GetHashCode();
            int num28 = num27 ^ num18.GetHashCode();
            int num29 = num28 ^ num17.GetHashCode();
            int num30 = num29 ^ num16.GetHashCode();
            int num31 = num30 ^ num15.GetHashCode();
            int num32 = num31 ^ num14.GetHashCode();
            int num33 = num32 ^ num13.GetHashCode();
            int num34 = num33 ^ num12.GetHashCode();
            int num35 = num34 ^ num11.GetHashCode();
            int num36 = num35 ^ num10.GetHashCode();
            int num37 = num36 ^ num9.GetHashCode();
            int num38 = num37 ^ num8.GetHashCode();
            int num39 = num38 ^ num7.GetHashCode();
            int num40 = num39 ^ num6.GetHashCode();
            int num41 = num40 ^ num5.GetHashCode();
            int num42 = num41 ^ num4.GetHashCode();
            int num43 = num42 ^ num3.GetHashCode();
            int num44 = num43 ^ num2.GetHashCode();
            int num45 = num44 ^ num1.GetHashCode();
            int num46 = num45 ^ num.GetHashCode();
            int num47 = num46 ^ accessLevel.GetHashCode();
            // The four reference-type hashes go in last; null members contribute 0.
            int hash4 = num47 ^ hash;
            int hash5 = hash4 ^ hash1;
            int hash6 = hash5 ^ hash2;
            int hash7 = hash6 ^ hash3;
            return hash7;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return InnerCommon.Utility.FieldsEqual(this, obj);
        }

        public static bool operator ==(RdItemAtr arg1, RdItemAtr arg2)
        {
            return arg1.Equals(arg2);
        }

        public static bool operator !=(RdItemAtr arg1, RdItemAtr arg2)
        {
            return !arg1.Equals(arg2);
        }
    }
}
