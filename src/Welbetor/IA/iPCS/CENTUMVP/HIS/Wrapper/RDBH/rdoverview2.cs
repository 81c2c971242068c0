using System.Runtime.InteropServices;
using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// <summary lang="en">_RdOverView2</summary>
    /// <summary lang="jp">_RdOverView2 (表示位置を 2 バイトで持つ各種モード情報)</summary>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RdOverView2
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
        ushort xPosition, yPosition;

        /// <summary>Common Name</summary>
        public String CommonName
        {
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
        public ushort XPosition
        {
            get { return xPosition; }
            set { xPosition = value; }
        }
        /// <summary>Position </summary>
        public ushort YPosition
        {
            get { return yPosition; }
            set { yPosition = value; }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            int commonNameHash = commonName == null ? 0 : InnerCommon.DataMarshal.ByteArrayToString(commonName).GetHashCode();
            int itemNameHash = itemName == null ? 0 : InnerCommon.DataMarshal.ByteArrayToString(itemName).GetHashCode();
            return array1.GetHashCode() ^ array2.GetHashCode() ^ xPosition.GetHashCode() ^ yPosition.GetHashCode() ^ commonNameHash ^ itemNameHash;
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
        public static bool operator == (RdOverView2 arg1, RdOverView2 arg2) 
        {
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator != (RdOverView2 arg1, RdOverView2 arg2) 
        {
            return !(arg1.Equals(arg2));
        }
    }
}
