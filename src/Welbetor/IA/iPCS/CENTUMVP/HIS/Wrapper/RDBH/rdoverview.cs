using System.Runtime.InteropServices;
using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// <summary lang="en">_RdOverView</summary>
    /// <summary lang="jp">_RdOverView</summary>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RdOverView
    {
        /// <summary>Common Name</summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 8)]
        internal byte[] commonName;

        /// <summary>Item Name</summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 8)]
        internal byte[] itemName;

        /// <summary>Array number (the first dimension of an array)</summary>
        ushort array1;

        /// <summary>Array number (the second dimension of an array)</summary>
        ushort array2;

        /// <summary>Position </summary>
        byte xPosition, yPosition;

        /// <summary>Common Name</summary>
        public String CommonName
        {
            // Unlike the unit group record, an unset name reads here as null, so callers must
            // check for null.
            get 
            {
                byte[] byteArrayValue = this.commonName;
                if (byteArrayValue == null)
                {
                    return null;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // A fresh array is allocated so struct copies never share the written buffer. The
                // length must equal SizeConst = 8.
                byte[] byteArrayValue = new byte[8];
                this.commonName = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>Item Name</summary>
        public String ItemName
        {
            get 
            {
                byte[] byteArrayValue = this.itemName;
                if (byteArrayValue == null)
                {
                    return null;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // Must match SizeConst = 8 on itemName.
                byte[] byteArrayValue = new byte[8];
                this.itemName = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>Array number (the first dimension of an array)</summary>
        public ushort Array1
        {
            get { return array1; }
            set { array1 = value; }
        }
        /// <summary>Array number (the second dimension of an array)</summary>
        public ushort Array2
        {
            get { return array2; }
            set { array2 = value; }
        }
        /// <summary>Position </summary>
        public byte XPosition
        {
            get { return xPosition; }
            set { xPosition = value; }
        }
        /// <summary>Position </summary>
        public byte YPosition
        {
            get { return yPosition; }
            set { yPosition = value; }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash reads the raw arrays directly, so it gives the same value as the
            // null-returning getters without creating empty strings.
            int commonNameHash; int itemNameHash;

            if (commonName == null)
            {
                commonNameHash = 0;
            }
            else
            {
                commonNameHash = InnerCommon.DataMarshal.ByteArrayToString(commonName).GetHashCode();
            }
            if (itemName == null)
            {
                itemNameHash = 0;
            }
            else
            {
                itemNameHash = InnerCommon.DataMarshal.ByteArrayToString(itemName).GetHashCode();
            }

            // Small unsigned values hash to themselves, so positions collide easily. For example,
            // x = 2, y = 3 gives 2 ^ 3 = 1, the same result as x = 0, y = 1. Array indices go into
            // the same XOR chain. Array1 = Array2 = 5 contribute 5 ^ 5 = 0.
            return array1.GetHashCode() ^ array2.GetHashCode() ^ xPosition.GetHashCode() ^ yPosition.GetHashCode() ^ itemNameHash ^ commonNameHash;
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
        public static bool operator == (RdOverView arg1, RdOverView arg2) 
        {
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator != (RdOverView arg1, RdOverView arg2) 
        {
            return !(arg1.Equals(arg2));
        }
    }
}
