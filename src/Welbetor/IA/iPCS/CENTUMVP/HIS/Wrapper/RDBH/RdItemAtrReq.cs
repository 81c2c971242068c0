/*
 * Carries the common-block name and item name for one item-attribute request, checking each value
 * as it is set. Both setters reject null with ArgumentNullException and over-long text with
 * ArgumentException. Before throwing, each writes an error log entry; the method name and message
 * are copied to unmanaged ANSI buffers for the logger and freed in finally blocks. A rejected
 * value leaves the field unchanged. Getters return the empty string while nothing has been set, as
 * in a default struct, and RdItemAtrReqHandle reads those getters to build the native request.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;
using Welbetor.IA.iPCS.Platform.Infra.Common.Logger;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public struct RdItemAtrReq
    {
        /// <summary>
        /// Both fields are null in a default struct; only the setters below can make them non-null.
        /// </summary>
        private string commonName;
        private string itemName;

        public string CommonName
        {
            get
            {
                return this.commonName == null ? string.Empty : this.commonName;
            }
            set
            {
                // Null is rejected first, because the length test below would otherwise fail on
                // value.Length with a NullReferenceException.
                if (value == null)
                {
                    ArgumentNullException ex = new ArgumentNullException("CommonName");
                    
                    // Both pointers start at zero, so the finally block can free them even if the
                    // first allocation throws; FreeHGlobal does nothing for IntPtr.Zero.
                    IntPtr pMethodName = IntPtr.Zero;
                    IntPtr pex = IntPtr.Zero;
                    try
                    {
                        // Gives the setter's runtime name, for example
                        // "RdItemAtrReq.set_CommonName".
                        pMethodName = Marshal.StringToHGlobalAnsi(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                        pex = Marshal.StringToHGlobalAnsi(ex.Message);
                        unsafe
                        {
                            Logger.GetInstance().LogMessage(LogType.Error, RDBHErrorCode.RdbhErrNotExistCommonName, (sbyte*)pMethodName.ToPointer(), (sbyte*)pex.ToPointer());
                        }
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(pMethodName);
                        Marshal.FreeHGlobal(pex);
                    }
                    // Thrown after logging and freeing, and before any assignment, so the previous
                    // name is kept.
                    throw ex;
                }
                // Counts UTF-16 chars: a name exactly MaxCommonBlockNameLength long passes, and
                // one char more fails.
                if (value.Length > Constants.MaxCommonBlockNameLength)
                {
                    ArgumentException argEx = new ArgumentException(string.Format(Resource.ArgumentException_Length, "CommonName", Constants.MaxCommonBlockNameLength));

                    IntPtr pMethodName = IntPtr.Zero;
                    IntPtr parg = IntPtr.Zero;
                    try
                    {
                        pMethodName = Marshal.StringToHGlobalAnsi(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                        parg = Marshal.StringToHGlobalAnsi(argEx.Message);
                        unsafe
                        {
                            Logger.GetInstance().LogMessage(LogType.Error, RDBHErrorCode.RdbhErrNotExistCommonName, (sbyte*)pMethodName.ToPointer(), (sbyte*)parg.ToPointer());
                        }
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(pMethodName);
                        Marshal.FreeHGlobal(parg);
                    }
                    throw argEx;
                }
                // Reached only when the value is non-null and within the limit.
                this.commonName = value;
            }
        }

        public string ItemName
        {
            get
            {

                return this.itemName == null ? string.Empty : this.itemName;
            }
            set
            {
                // Follows the same null, log and throw steps as CommonName.
                if (value == null)
                {
                    ArgumentNullException ex = new ArgumentNullException("ItemName");

                    IntPtr pMethodName = IntPtr.Zero;
                    IntPtr pex = IntPtr.Zero;
                    try
                    {
                        pMethodName = Marshal.StringToHGlobalAnsi(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                        pex = Marshal.StringToHGlobalAnsi(ex.Message);
                        unsafe
                        {
                            Logger.GetInstance().LogMessage(LogType.Error, RDBHErrorCode.RdbhErrNotExistCommonName, (sbyte*)pMethodName.ToPointer(), (sbyte*)pex.ToPointer());
                        }
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(pMethodName);
                        Marshal.FreeHGlobal(pex);
                    }
                    throw ex;
                }
                // Same length rule, with MaxItemNameLength as the limit.
                if (value.Length > Constants.MaxItemNameLength)
                {
                    ArgumentException argEx = new ArgumentException(string.Format(Resource.ArgumentException_Length, "ItemName", Constants.MaxItemNameLength));

                    IntPtr pMethodName = IntPtr.Zero;
                    IntPtr parg = IntPtr.Zero;
                    try
                    {
                        pMethodName = Marshal.StringToHGlobalAnsi(GetType().Name + "." + MethodBase.GetCurrentMethod().Name);
                        parg = Marshal.StringToHGlobalAnsi(argEx.Message);
                        unsafe
                        {
                            Logger.GetInstance().LogMessage(LogType.Error, RDBHErrorCode.RdbhErrNotExistCommonName, (sbyte*)pMethodName.ToPointer(), (sbyte*)parg.ToPointer());
                        }
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(pMethodName);
                        Marshal.FreeHGlobal(parg);
                    }
                    throw argEx;
                }
                this.itemName = value;
            }
        }

        /// <summary>
        /// Uses the raw fields, so a default struct hashes to 0. Because of exclusive-or, swapping
        /// the two names gives the same hash, and two equal names cancel to 0.
        /// </summary>
        public override int GetHashCode()
        {
            int commonHash = this.commonName == null ? 0 : this.commonName.GetHashCode();
            int itemHash = this.itemName == null ? 0: this.itemName.GetHashCode();
            return itemHash ^ commonHash;
        }

        /// <summary>
        /// The struct does not override Equals, so this uses the runtime's default value-type
        /// Equals, which compares both string fields.
        /// </summary>
        public static bool operator ==(RdItemAtrReq arg1, RdItemAtrReq arg2)
        {
            return arg1.Equals(arg2);
        }

        public static bool operator !=(RdItemAtrReq arg1, RdItemAtrReq arg2)
        {
            return !arg1.Equals(arg2);
        }
    }
}
