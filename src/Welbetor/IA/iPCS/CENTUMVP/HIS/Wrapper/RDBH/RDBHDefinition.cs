namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    using System;
    using System.Runtime.InteropServices;
    using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;

    /// <summary>
    /// Fixed length information (RDDATA structure)
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 8)]
    public struct RdData
    {
        /// <summary>
        /// Every field in this struct starts at offset 0 or overlaps it, so writing through one
        /// property replaces the bytes the others read. Only the member matching the record's data
        /// type code holds a meaningful value.
        /// </summary>
        [FieldOffset(0)]
        private short sint16;

        [FieldOffset(0)]
        private ushort uint16;

        [FieldOffset(0)]
        private int sint32;

        [FieldOffset(0)]
        private uint uint32;

        [FieldOffset(0)]
        private float float32;

        [FieldOffset(0)]
        private double float64;

        /// <summary>
        /// The sixteen single bytes at offsets 0 to 15 cover the string view. They make the struct
        /// at least 16 bytes, wider than the 8-byte double.
        /// </summary>
        [FieldOffset(0)]
        private byte string0;

        [FieldOffset(1)]
        private byte string1;

        [FieldOffset(2)]
        private byte string2;

        [FieldOffset(3)]
        private byte string3;

        [FieldOffset(4)]
        private byte string4;

        [FieldOffset(5)]
        private byte string5;

        [FieldOffset(6)]
        private byte string6;

        [FieldOffset(7)]
        private byte string7;

        [FieldOffset(8)]
        private byte string8;

        [FieldOffset(9)]
        private byte string9;

        [FieldOffset(10)]
        private byte string10;

        [FieldOffset(11)]
        private byte string11;

        [FieldOffset(12)]
        private byte string12;

        [FieldOffset(13)]
        private byte string13;

        [FieldOffset(14)]
        private byte string14;

        [FieldOffset(15)]
        private byte string15;

        /// <summary>
        /// The status and counter views also start at offset 0 and share the same bytes as the
        /// plain numeric views.
        /// </summary>
        [FieldOffset(0)]
        private I16Status sint16s;

        [FieldOffset(0)]
        private U16Status uint16s;

        [FieldOffset(0)]
        private I32Status sint32s;

        [FieldOffset(0)]
        private U32Status uint32s;

        [FieldOffset(0)]
        private F32Status float32s;

        [FieldOffset(0)]
        private F64Status float64s;

        [FieldOffset(0)]
        private F32SRStatus float32sr;

        [FieldOffset(0)]
        private CounterSet counts;

        /// <summary>
        /// Fixed length information set value setting/referring to the variable (short)
        /// It uses when data type set to DT_S.
        /// </summary>
        public short Sint16
        {
            // Setting this rewrites only the first two bytes. Any bytes beyond them keep whatever
            // an earlier, wider value left there.
            set { this.sint16 = value; }
            get { return this.sint16; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable (unsigned short)
        /// It uses when data type set to DT_US.
        /// </summary>
        public ushort Uint16
        {
            set { this.uint16 = value; }
            get { return this.uint16; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable (long)
        /// It uses when data type set to DT_L.
        /// </summary>
        public int Sint32
        {
            // Setting this rewrites the first four bytes, which also changes what Sint16, Uint16
            // and Float32 read.
            set { this.sint32 = value; }
            get { return this.sint32; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable (unsigned long)
        /// It uses when data type set to DT_UL.
        /// </summary>
        public uint Uint32
        {
            set { this.uint32 = value; }
            get { return this.uint32; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable (float)
        /// It uses when data type set to DT_F.
        /// </summary>
        public float Float32
        {
            set { this.float32 = value; }
            get { return this.float32; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable (double)
        /// It uses when data type set to DT_D.
        /// </summary>
        public double Float64
        {
            // Setting this rewrites the first eight bytes, which covers every narrower numeric
            // view and half of String16.
            set { this.float64 = value; }
            get { return this.float64; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable (Variable length character string 16 bytes)
        /// It uses when data type set to DT_VS.
        /// </summary>
        public string String16
        {
            // The string view is read-only. To fill it, write the bytes through another view or
            // let native code fill them.
            get
            {
                // The sixteen bytes are copied out in offset order, so the string is read from the
                // same memory the numeric views use.
                byte[] val = new byte[16];
                val[0] = this.string0;
                val[1] = this.string1;
                val[2] = this.string2;
                val[3] = this.string3;
                val[4] = this.string4;
                val[5] = this.string5;
                val[6] = this.string6;
                val[7] = this.string7;
                val[8] = this.string8;
                val[9] = this.string9;
                val[10] = this.string10;
                val[11] = this.string11;
                val[12] = this.string12;
                val[13] = this.string13;
                val[14] = this.string14;
                val[15] = this.string15;
                // How the bytes become text, including where the string ends, is decided by
                // DataMarshal.ByteArrayToString.
                return DataMarshal.ByteArrayToString(val);
            }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable when it is a status monitor message extension (short)
        /// It uses this when the status value with signed 2-byte set to DT_S or status monitor message extension.
        /// </summary>
        public I16Status Sint16s
        {
            set { this.sint16s = value; }
            get { return this.sint16s; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable when it is a status monitor message extension (short)
        /// It uses this when the status value with unsigned 2-byte set to DT_US or status monitor message extension.
        /// </summary>
        public U16Status Uint16s
        {
            set { this.uint16s = value; }
            get { return this.uint16s; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable when it is a status monitor message extension (int)
        /// It uses when the status value with signed 4-byte set to DT_L or status monitor message extension.
        /// </summary>
        public I32Status Sint32s
        {
            set { this.sint32s = value; }
            get { return this.sint32s; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable when it is a status monitor message extension (unsigned int)
        /// It uses when the status value with unsigned 4-byte set to DT_UL or status monitor message extension.
        /// </summary>
        public U32Status Uint32s
        {
            set { this.uint32s = value; }
            get { return this.uint32s; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable when it is a status monitor message extension (float)
        /// It uses when the status value with 4-byte float set to DT_F or status monitor message extension.
        /// </summary>
        public F32Status Float32s
        {
            set { this.float32s = value; }
            get { return this.float32s; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable when it is a status monitor message extension (double)
        /// It uses when the status value with 8-byte float set to DT_D or status monitor message extension.
        /// </summary>
        public F64Status Float64s
        {
            set { this.float64s = value; }
            get { return this.float64s; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable when it is a status monitor message extension (float)
        /// It uses when the status value with 4-byte float set to DT_F or status monitor message extension.
        /// SR status can refer.
        /// </summary>
        public F32SRStatus Float32sr
        {
            set { this.float32sr = value; }
            get { return this.float32sr; }
        }

        /// <summary>
        /// Fixed length information set value setting/referring to the variable when it is a counter information (TCS structure)
        /// It uses at the time a counter information.
        /// </summary>
        public CounterSet Counts
        {
            set { this.counts = value; }
            get { return this.counts; }
        }

        /// <summary>
        /// Obtain value object by the specified data type code.
        /// </summary>
        /// <param name="type">
        /// Fixed-length information data type code
        /// </param>
        /// <returns>
        /// Fixed-length correspondence value information
        /// </returns>
        public object GetValueObject(ValueTypeCode type)
        {
            // Numeric cases return a boxed copy of the field, so changing the returned object
            // never changes this struct.
            switch (type)
            {
                // No value is held for an unselected type, so null is returned rather than reading
                // the overlapping bytes.
                case ValueTypeCode.NotSelected:
                    return null;

                // BCD has no view in this struct, so it returns null just like an unknown code.
                case ValueTypeCode.Bcd:
                    return null;

                case ValueTypeCode.String16:
                    return this.String16;

                case ValueTypeCode.Sint16:
                    return this.sint16;

                case ValueTypeCode.Sint16s:
                    return this.sint16s;

                case ValueTypeCode.Uint16:
                    return this.uint16;

                case ValueTypeCode.Uint16s:
                    return this.uint16s;

                case ValueTypeCode.Sint32:
                    return this.sint32;

                case ValueTypeCode.Sint32s:
                    return this.sint32s;

                case ValueTypeCode.Uint32:
                    return this.uint32;

                case ValueTypeCode.Uint32s:
                    return this.uint32s;

                case ValueTypeCode.Float32:
                    return this.float32;

                case ValueTypeCode.Float32s:
                    return this.float32s;

                case ValueTypeCode.Float32sr:
                    return this.float32sr;

                case ValueTypeCode.Float64:
                    return this.float64;

                case ValueTypeCode.Float64s:
                    return this.float64s;

                case ValueTypeCode.Tcs:
                    return this.counts;

                // Any code not listed above also gives null. Callers must accept null from every
                // type code.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Determine whether the specified object is the same the instance specified type code.
        /// </summary>
        /// <param name="type">
        /// Type of data.
        /// </param>
        /// <param name="otherObject">
        ///  Object to compare with the current instance.
        /// </param>
        /// <returns>
        /// true if the specified object is same as the current instance; otherwise, false.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(ValueTypeCode type, RdData otherObject)
        {
            // Both sides are read through the same type code, so only the bytes belonging to that
            // view are compared.
            switch (type)
            {
                // The other side is converted to a string through the same 16 bytes, so two slots
                // match when their decoded strings are equal.
                case ValueTypeCode.String16:
                    return this.String16.Equals(otherObject.GetValueObject(type));

                // Equals(object) is true only when the boxed value is also a short with the same
                // value. The other side is boxed as a short because the same code is used.
                case ValueTypeCode.Sint16:
                    return this.sint16.Equals(otherObject.GetValueObject(type));

                // Status views are compared through Utility.ObjectEquals rather than the struct's
                // own Equals.
                case ValueTypeCode.Sint16s:
                    return Utility.ObjectEquals(this.sint16s, otherObject.GetValueObject(type));

                case ValueTypeCode.Uint16:
                    return this.uint16.Equals(otherObject.GetValueObject(type));

                case ValueTypeCode.Uint16s:
                    return Utility.ObjectEquals(this.uint16s, otherObject.GetValueObject(type));

                case ValueTypeCode.Sint32:
                    return this.sint32.Equals(otherObject.GetValueObject(type));

                case ValueTypeCode.Sint32s:
                    return Utility.ObjectEquals(this.sint32s, otherObject.GetValueObject(type));

                case ValueTypeCode.Uint32:
                    return this.uint32.Equals(otherObject.GetValueObject(type));

                case ValueTypeCode.Uint32s:
                    return Utility.ObjectEquals(this.uint32s, otherObject.GetValueObject(type));

                // Single.Equals(object) treats NaN as equal to NaN and 0.0 as equal to -0.0, so
                // this does not follow the == operator for those values.
                case ValueTypeCode.Float32:
                    return this.float32.Equals(otherObject.GetValueObject(type));

                case ValueTypeCode.Float32s:
                    return Utility.ObjectEquals(this.float32s, otherObject.GetValueObject(type));

                case ValueTypeCode.Float32sr:
                    return Utility.ObjectEquals(this.float32sr, otherObject.GetValueObject(type));

                // Double.Equals has the same NaN and signed-zero behaviour as the float case.
                case ValueTypeCode.Float64:
                    return this.float64.Equals(otherObject.GetValueObject(type));

                case ValueTypeCode.Float64s:
                    return Utility.ObjectEquals(this.float64s, otherObject.GetValueObject(type));

                case ValueTypeCode.Tcs:
                    return Utility.ObjectEquals(this.counts, otherObject.GetValueObject(type));

                // NotSelected, Bcd and unknown codes always give false, even when both slots hold
                // identical bytes.
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Train information
    /// </summary>
    public struct RdTrainName
    {
        /// <summary>
        /// train name byte code
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        internal byte[] trainName;

        /// <summary>
        /// Header comment extension byte code
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        internal byte[] trainComment;

        /// <summary>
        /// Property - full length character string (chain train) of Train Name
        /// </summary>
        public string TrainName
        {
            // The struct holds its text as byte arrays, and a copy of the struct shares the same
            // array reference. A fresh array is created on every set so that other copies keep
            // their old text.
            set
            {
                // The array length must stay 16 to match the SizeConst of the marshalled field.
                byte[] cby = new byte[16];
                this.trainName = cby;
                DataMarshal.StringToByteArray(value, cby);
            }

            get
            {
                byte[] cby = this.trainName;
                // A default-constructed value has no array, so null is returned here, unlike the
                // flag and group structs, which return an empty string.
                if (cby == null)
                {
                    return null;
                }
                else
                {
                    return DataMarshal.ByteArrayToString(cby);
                }
            }
        }

        /// <summary>
        /// Property - Header comment extension of Train Name
        /// </summary>
        public string TrainComment
        {
            // A fresh 24-byte array is created on every set for the same sharing reason as
            // TrainName. The length must match SizeConst = 24.
            set
            {
                byte[] cby = new byte[24];
                this.trainComment = cby;
                DataMarshal.StringToByteArray(value, cby);
            }

            get
            {
                byte[] cby = this.trainComment;
                if (cby == null)
                {
                    return null;
                }
                else
                {
                    return DataMarshal.ByteArrayToString(cby);
                }
            }
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The hash is built from the decoded strings rather than the array references, so two
            // values holding equal text give the same hash.
            int first;
            byte[] cby = this.trainName;
            if (cby == null)
            {
                // A missing array counts as 0, so a default value and one whose text hashes to 0
                // cannot be told apart by hash.
                first = 0;
            }
            else
            {
                first = DataMarshal.ByteArrayToString(cby).GetHashCode();
            }

            int second;
            cby = this.trainComment;
            if (cby == null)
            {
                second = 0;
            }
            else
            {
                second = DataMarshal.ByteArrayToString(cby).GetHashCode();
            }

            // XOR makes the order of the two parts irrelevant. When name and comment decode to the
            // same text the hash is 0, because x ^ x = 0.
            return second ^ first;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// It determines that the object arg1 and those of the object arg2 are whether equal or not. 
        /// </summary>
        /// <param name="arg1">
        /// The right side of the comparison
        /// </param>
        /// <param name="arg2">
        /// The left side of the comparison
        /// </param>
        public static bool operator ==(RdTrainName arg1, RdTrainName arg2)
        {
            // Delegates to Equals, which compares the byte arrays by content.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// It determines whether the object arg1 and those of the object arg2 are nothing equally.
        /// </summary>
        /// <param name="arg1">
        /// The right side of the comparison
        /// </param>
        /// <param name="arg2">
        /// The left side of the comparison
        /// </param>
        public static bool operator !=(RdTrainName arg1, RdTrainName arg2)
        {
            return !arg1.Equals(arg2);
        }
    }

    /// <summary>
    /// Definition of flag
    /// </summary>
    public struct RdFlagDef
    {
        /// <summary>
        /// flag color byte string (16byte).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        internal byte[] flagColor;

        /// <summary>
        /// flag description byte string (32byte)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        internal byte[] flagDesc;

        /// <summary>
        /// Dummy
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        internal byte[] dummy;

        /// <summary>
        /// Initializes a new instance of the RdFlagDef class.
        /// </summary>
        /// <param name="color">
        /// Invalid color char string
        /// </param>
        /// <param name="description">
        /// Invalid description char string
        /// </param>
        public RdFlagDef(string color, string description)
        {
            // Both text arrays are created with their marshalled sizes, 16 and 32. The dummy array
            // stays null.
            byte[] cflag = new byte[16];
            this.flagColor = cflag;
            this.flagDesc = new byte[32];
            DataMarshal.StringToByteArray(color, cflag);
            DataMarshal.StringToByteArray(description, this.flagDesc);
        }

        /// <summary>
        /// Property - flag color char string [16byte] of flag defines
        /// </summary>
        public string Flagcolor
        {
            // The setter replaces the array instead of writing into it, so copies of this struct
            // that share the old array are left unchanged.
            set
            {
                byte[] cflag = new byte[16];
                this.flagColor = cflag;
                DataMarshal.StringToByteArray(value, cflag);
            }

            get
            {
                // A missing array reads as an empty string, not null, so callers never receive
                // null from this property.
                byte[] cflag = this.flagColor;
                if (cflag == null)
                {
                    return string.Empty;
                }
                else
                {
                    return DataMarshal.ByteArrayToString(cflag);
                }
            }
        }

        /// <summary>
        /// Property - Description String [32byte] of flag defines
        /// </summary>
        public string FlagDescription
        {
            set
            {
                // The length 32 must match SizeConst on flagDesc.
                byte[] flags = new byte[32];
                this.flagDesc = flags;
                DataMarshal.StringToByteArray(value, flags);
            }

            get
            {
                byte[] cflag = this.flagDesc;
                if (cflag == null)
                {
                    return string.Empty;
                }
                else
                {
                    return DataMarshal.ByteArrayToString(cflag);
                }
            }
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The null check tests the field directly because the property never returns null.
            int first;
            if (this.flagColor == null)
            {
                first = 0;
            }
            else
            {
                // The decoded text is hashed, not the array, so equal text in different arrays
                // gives the same hash.
                first = this.Flagcolor.GetHashCode();
            }

            int second;
            if (this.flagDesc == null)
            {
                second = 0;
            }
            else
            {
                second = this.FlagDescription.GetHashCode();
            }

            // XOR of the two parts: color and description with equal text cancel to 0.
            return second ^ first;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// It determines that the object arg1 and those of the object arg2 are whether equal or not. 
        /// </summary>
        /// <param name="arg1">
        /// The right side of the comparison
        /// </param>
        /// <param name="arg2">
        /// The left side of the comparison
        /// </param>
        public static bool operator ==(RdFlagDef arg1, RdFlagDef arg2)
        {
            // Delegates to Equals, which compares the arrays by content.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// It determines whether the object arg1 and those of the object arg2 are nothing equally.
        /// </summary>
        /// <param name="arg1">
        /// The right side of the comparison
        /// </param>
        /// <param name="arg2">
        /// The left side of the comparison
        /// </param>
        public static bool operator !=(RdFlagDef arg1, RdFlagDef arg2)
        {
            return !arg1.Equals(arg2);
        }
    }

    /// <summary>
    /// Group information
    /// </summary>
    public struct RdGroupInfo
    {
        /// <summary>
        /// Property - Number of relevant groups (1 to 15)
        /// </summary>
        private short groupNo;

        /// <summary>
        /// Property - maximum number of recipe
        /// </summary>
        private short maxRcpNo;

        /// <summary>
        /// Property - the type of ID
        /// </summary>
        private byte id;

        /// <summary>
        /// Property - Comment length
        /// </summary>
        private byte commentLen;

        /// <summary>
        /// Property - Batch id type keep
        /// </summary>
        private ushort batchIDTypeKeep;

        /// <summary>
        /// Property - Character string group that correspond to multi-byte character represents the group comment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        internal byte[] groupComment;

        /// <summary>
        /// Property - Product overview status permissions.
        /// </summary>
        private uint productOverview;

        /// <summary>
        /// Property - Product control indicator approval status
        /// </summary>
        private uint productControl;

        /// <summary>
        /// Operation status permissions of recipe dataset
        /// </summary>
        private uint recipeDataSet;

        /// <summary>
        /// Property - Lot status permissions that applies unified control.
        /// </summary>
        private uint productCondition;

        /// <summary>
        /// Property - unit recipe condition permission state.
        /// </summary>
        private uint unitRcpCondition;

        /// <summary>
        /// Property - server creation and erased permission status.
        /// </summary>
        private uint serverChange;

        /// <summary>
        /// Property - execution method permission status.
        /// </summary>
        private uint halfpanel;

        /// <summary>
        /// Property - dummy (+0 corresponds to the last data not utilized HISDEFW_H)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * sizeof(int))]
        private byte[] dummy;

        /// <summary>
        /// Property - Number of relevant groups (1 to 15)
        /// </summary>
        public short GroupNo
        {
            // No range check is made here, so the 1 to 15 range is not enforced by this setter.
            set
            {
                this.groupNo = value;
            }

            get
            {
                return this.groupNo;
            }
        }

        /// <summary>
        /// Property - maximum number of recipe
        /// </summary>
        public short MaxRcpNo
        {
            set
            {
                this.maxRcpNo = value;
            }

            get
            {
                return this.maxRcpNo;
            }
        }

        /// <summary>
        /// Property - the type of ID
        /// </summary>
        public byte Id
        {
            set
            {
                this.id = value;
            }

            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Property - Comment length
        /// </summary>
        public byte CommentLength
        {
            set
            {
                this.commentLen = value;
            }

            get
            {
                return this.commentLen;
            }
        }

        /// <summary>
        /// Property - Batch id type keep
        /// </summary>
        public ushort BatchIDTypeKeep
        {
            set
            {
                this.batchIDTypeKeep = value;
            }

            get
            {
                return this.batchIDTypeKeep;
            }
        }

        /// <summary>
        /// Property - Character string group that correspond to multi-byte character represents the group comment.
        /// </summary>
        public string GroupComment
        {
            set
            {
                // A fresh 32-byte array, sized to match SizeConst, is created on every set so that
                // struct copies sharing the old array are not changed.
                byte[] grp = new byte[32];
                this.groupComment = grp;
                DataMarshal.StringToByteArray(value, grp);
            }

            get
            {
                // A null array reads as an empty string, so the hash code checks the field rather
                // than this property.
                byte[] grp = this.groupComment;
                if (grp == null)
                {
                    return string.Empty;
                }
                else
                {
                    return DataMarshal.ByteArrayToString(grp);
                }
            }
        }

        /// <summary>
        /// Property - Product overview status permissions.
        /// </summary>
        public uint ProductOverview
        {
            set
            {
                this.productOverview = value;
            }

            get
            {
                return this.productOverview;
            }
        }

        /// <summary>
        /// Property - Product control indicator approval status
        /// </summary>
        public uint ProductControl
        {
            set
            {
                this.productControl = value;
            }

            get
            {
                return this.productControl;
            }
        }

        /// <summary>
        /// Property - Operation status permissions of recipe dataset
        /// </summary>
        public uint RecipeDataSet
        {
            set
            {
                this.recipeDataSet = value;
            }

            get
            {
                return this.recipeDataSet;
            }
        }

        /// <summary>
        /// Property - Lot status permissions that applies unified control.
        /// </summary>
        public uint ProductCondition
        {
            set
            {
                this.productCondition = value;
            }

            get
            {
                return this.productCondition;
            }
        }

        /// <summary>
        /// Property - unit recipe condition permission state.
        /// </summary>
        public uint UnitRcpCondition
        {
            set
            {
                this.unitRcpCondition = value;
            }

            get
            {
                return this.unitRcpCondition;
            }
        }

        /// <summary>
        /// Property - server creation and erased permission status.
        /// </summary>
        public uint ServerChange
        {
            set
            {
                this.serverChange = value;
            }

            get
            {
                return this.serverChange;
            }
        }

        /// <summary>
        /// Property - execution method permission status.
        /// </summary>
        public uint HalfPanel
        {
            set
            {
                this.halfpanel = value;
            }

            get
            {
                return this.halfpanel;
            }
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Every field except the dummy contributes to the hash, combined by XOR so that field
            // order does not affect the result.
            int commentHash;
            if (this.groupComment == null)
            {
                commentHash = 0;
            }
            else
            {
                commentHash = this.GroupComment.GetHashCode();
            }

            // XOR lets equal values in two fields cancel. For example, if ServerChange and
            // HalfPanel are both 5, their combined term is 5 ^ 5 = 0. The comment is hashed
            // through its decoded text.
            return this.groupNo.GetHashCode() ^
                   this.maxRcpNo.GetHashCode() ^
                   this.id.GetHashCode() ^
                   this.commentLen.GetHashCode() ^
                   this.batchIDTypeKeep.GetHashCode() ^
                   this.productOverview.GetHashCode() ^
                   this.productControl.GetHashCode() ^
                   this.recipeDataSet.GetHashCode() ^
                   this.productCondition.GetHashCode() ^
                   this.unitRcpCondition.GetHashCode() ^
                   this.serverChange.GetHashCode() ^
                   this.halfpanel.GetHashCode() ^
                   commentHash;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// It determines that the object arg1 and those of the object arg2 are whether equal or not. 
        /// </summary>
        /// <param name="arg1">
        /// The right side of the comparison
        /// </param>
        /// <param name="arg2">
        /// The left side of the comparison
        /// </param>
        public static bool operator ==(RdGroupInfo arg1, RdGroupInfo arg2)
        {
            // Delegates to Equals, which compares the arrays by content.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// It determines whether the object arg1 and those of the object arg2 are nothing equally.
        /// </summary>
        /// <param name="arg1">
        /// The right side of the comparison
        /// </param>
        /// <param name="arg2">
        /// The left side of the comparison
        /// </param>
        public static bool operator !=(RdGroupInfo arg1, RdGroupInfo arg2)
        {
            return !arg1.Equals(arg2);
        }
    }

    /// <summary>
    /// Group information2
    /// </summary>
    public struct RdGroupInfo2
    {
        /// <summary>
        /// Property - Number of relevant groups (1 to 15)
        /// </summary>
        private short groupNo;

        /// <summary>
        /// Property - maximum number of recipe
        /// </summary>
        private short maxRcpNo;

        /// <summary>
        /// Property - the type of ID.
        /// </summary>
        private byte id;

        /// <summary>
        /// Property - Comment length
        /// </summary>
        private byte commentLen;

        /// <summary>
        /// Property - Batch id type keep
        /// </summary>
        private ushort batchIDTypeKeep;

        /// <summary>
        /// Property - Character string group that correspond to multi-byte character represents the group comment.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        internal byte[] groupComment;

        /// <summary>
        /// Property - Product overview status permissions. 
        /// </summary>
        private uint productOverview;

        /// <summary>
        /// Property - Product control indicator approval status
        /// </summary>
        private uint productControl;

        /// <summary>
        /// Operation status permissions of recipe dataset
        /// </summary>
        private uint recipeDataSet;

        /// <summary>
        /// Property - Lot status permissions that applies unified control.
        /// </summary>
        private uint productCondition;

        /// <summary>
        /// Property - unit recipe condition permission state.
        /// </summary>
        private uint unitRcpCondition;

        /// <summary>
        /// Property - server creation and erased permission status.
        /// </summary>
        private uint serverChange;

        /// <summary>
        /// Property - execution method permission status.
        /// </summary>
        private uint halfpanel;

        /// <summary>
        /// Property - dummy(+0 corresponds to the last data not utilized HISDEFW_H)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 4)]
        private byte[] dummy1;

        /// <summary>
        /// Property - flag definition
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.Struct)]
        private RdFlagDef[] flagDef;

        /// <summary>
        /// Property - Dummy(32byte)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2 * 4 * 4)]
        private byte[] dummy2;

        /// <summary>
        /// Property - Number of relevant groups (1 to 15)
        /// </summary>
        public short GroupNo
        {
            // As in RdGroupInfo, the setter stores the value without checking the 1 to 15 range.
            set
            {
                this.groupNo = value;
            }

            get
            {
                return this.groupNo;
            }
        }

        /// <summary>
        /// Property - maximum number of recipe
        /// </summary>
        public short MaxRcpNo
        {
            set
            {
                this.maxRcpNo = value;
            }

            get
            {
                return this.maxRcpNo;
            }
        }

        /// <summary>
        /// Property - the type of ID.
        /// </summary>
        public byte Id
        {
            set
            {
                this.id = value;
            }

            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Property - Batch id type keep
        /// </summary>
        public ushort BatchIDTypeKeep
        {
            set
            {
                this.batchIDTypeKeep = value;
            }

            get
            {
                return this.batchIDTypeKeep;
            }
        }

        /// <summary>
        /// Property - Comment length
        /// </summary>
        public byte CommentLength
        {
            set
            {
                this.commentLen = value;
            }

            get
            {
                return this.commentLen;
            }
        }

        /// <summary>
        /// Property - Character string group that correspond to multi-byte character represents the group comment.
        /// </summary>
        public string GroupComment
        {
            set
            {
                // A new array is created per set so that struct copies keep their own comment. The
                // length must stay 32 to match SizeConst.
                byte[] grp = new byte[32];
                this.groupComment = grp;
                DataMarshal.StringToByteArray(value, grp);
            }

            get
            {
                // A missing array reads as an empty string, not null.
                byte[] grp = this.groupComment;
                if (grp == null)
                {
                    return string.Empty;
                }
                else
                {
                    return DataMarshal.ByteArrayToString(grp);
                }
            }
        }

        /// <summary>
        /// Property - Product overview status permissions.
        /// </summary>
        public uint ProductOverview
        {
            set
            {
                this.productOverview = value;
            }

            get
            {
                return this.productOverview;
            }
        }

        /// <summary>
        /// Property - Product control indicator approval status
        /// </summary>
        public uint ProductControl
        {
            set
            {
                this.productControl = value;
            }

            get
            {
                return this.productControl;
            }
        }

        /// <summary>
        /// Property - Operation status permissions of recipe dataset
        /// </summary>
        public uint RecipeDataSet
        {
            set
            {
                this.recipeDataSet = value;
            }

            get
            {
                return this.recipeDataSet;
            }
        }

        /// <summary>
        /// Property - Lot status permissions that applies unified control.
        /// </summary>
        public uint ProductCondition
        {
            set
            {
                this.productCondition = value;
            }

            get
            {
                return this.productCondition;
            }
        }

        /// <summary>
        /// Property - unit recipe condition permission state.
        /// </summary>
        public uint UnitRcpCondition
        {
            set
            {
                this.unitRcpCondition = value;
            }

            get
            {
                return this.unitRcpCondition;
            }
        }

        /// <summary>
        /// Property - server creation and erased permission status.
        /// </summary>
        public uint ServerChange
        {
            set
            {
                this.serverChange = value;
            }

            get
            {
                return this.serverChange;
            }
        }

        /// <summary>
        /// Property - execution method permission status.
        /// </summary>
        public uint HalfPanel
        {
            set
            {
                this.halfpanel = value;
            }

            get
            {
                return this.halfpanel;
            }
        }

        /// <summary>
        /// Flag definition property
        /// </summary>
        public RdFlagDef[] FlagDefinitions
        {
            // The array reference is stored as given, so the caller and this struct share the same
            // array. Its length is not checked here against the 16 elements expected by the
            // marshalled field.
            set
            {
                this.flagDef = value;
            }

            get
            {
                return this.flagDef;
            }
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // The flag definitions and dummy arrays are left out of the hash. Only the comment and
            // the numeric fields take part.
            int commentHash;
            if (this.groupComment == null)
            {
                commentHash = 0;
            }
            else
            {
                commentHash = this.GroupComment.GetHashCode();
            }

            // A null comment adds 0.
            return this.groupNo.GetHashCode() ^
                   this.maxRcpNo.GetHashCode() ^
                   this.id.GetHashCode() ^
                   this.commentLen.GetHashCode() ^
                   this.batchIDTypeKeep.GetHashCode() ^
                   this.productOverview.GetHashCode() ^
                   this.productControl.GetHashCode() ^
                   this.recipeDataSet.GetHashCode() ^
                   this.productCondition.GetHashCode() ^
                   this.unitRcpCondition.GetHashCode() ^
                   this.serverChange.GetHashCode() ^
                   this.halfpanel.GetHashCode() ^
                   commentHash;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // Compares every field, the array fields by their contents.
            return Utility.FieldsEqual(this, obj);
        }

        /// <summary>
        /// It determines that the object arg1 and those of the object arg2 are whether equal or not. 
        /// </summary>
        /// <param name="arg1">
        /// The right side of the comparison
        /// </param>
        /// <param name="arg2">
        /// The left side of the comparison
        /// </param>
        public static bool operator ==(RdGroupInfo2 arg1, RdGroupInfo2 arg2)
        {
            // Delegates to Equals, which compares the arrays by content.
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// It determines whether the object arg1 and those of the object arg2 are nothing equally.
        /// </summary>
        /// <param name="arg1">
        /// The right side of the comparison
        /// </param>
        /// <param name="arg2">
        /// The left side of the comparison
        /// </param>
        public static bool operator !=(RdGroupInfo2 arg1, RdGroupInfo2 arg2)
        {
            return !arg1.Equals(arg2);
        }
    }
}
