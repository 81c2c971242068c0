/*
 * Holds a softkey label and an action string as fixed 8- and 32-byte arrays, laid out sequentially
 * for native interop. The properties convert between those arrays and strings through the
 * DataMarshal helpers. Hashing works on the decoded strings, while equality compares the fields
 * themselves.
 */
using System.Runtime.InteropServices;
using System;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// <summary lang="en">_RdSoftKey</summary>
    /// <summary lang="jp">_RdSoftKey</summary>
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RdSoftKey
    {
        /// <summary>Softkey label</summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 8)]
        internal byte[] label;

        /// <summary>Action command character string</summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.I1, SizeConst = 32)]
        internal byte[] action;

        /// <summary>Softkey label</summary>
        public String Label
        {
            get 
            {
                byte[] byteArrayValue = this.label;
                if (byteArrayValue == null)
                {
                    // The array is null only when the property was never set, as in a default
                    // RdSoftKey, so callers get null here rather than an empty string.
                    return null;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // A fresh array sized to match SizeConst is made on every set instead of writing
                // into the old one, so a copied RdSoftKey that shares the previous array keeps its
                // old label.
                byte[] byteArrayValue = new byte[8];
                this.label = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>Action command character string</summary>
        public String Action
        {
            get 
            {
                byte[] byteArrayValue = this.action;

                if (byteArrayValue == null)
                {
                    return null;
                }
                return InnerCommon.DataMarshal.ByteArrayToString(byteArrayValue); 
            }
            set 
            {
                // The length 32 must stay equal to the SizeConst on the action field, or the
                // marshaled layout no longer matches.
                byte[] byteArrayValue = new byte[32];
                this.action = byteArrayValue;
                InnerCommon.DataMarshal.StringToByteArray(value, byteArrayValue); 
            }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            int labelHash;
            // A null array adds 0 to the hash, so an unset label and an unset action hash alike.
            if (label == null)
            {
                labelHash = 0;
            }
            else
            {
                labelHash = InnerCommon.DataMarshal.ByteArrayToString(label).GetHashCode();
            }
            int actionHash;
            if (action == null)
            {
                actionHash = 0;
            }
            else
            {
                actionHash = InnerCommon.DataMarshal.ByteArrayToString(action).GetHashCode();
            }
            // XOR ignores which field holds which text. Label "AB" with action "CD" hashes the
            // same as the swap, and equal strings cancel to 0.
            return actionHash ^ labelHash;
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
        public static bool operator == (RdSoftKey arg1, RdSoftKey arg2) 
        {
            return arg1.Equals(arg2);
        }

        /// <summary>
        /// Overloaded方法
        /// </summary>
        public static bool operator != (RdSoftKey arg1, RdSoftKey arg2) 
        {
            return !(arg1.Equals(arg2));
        }
    }
}
