using System;
using System.Runtime.InteropServices;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.PDBH;
using Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties;
using Welbetor.IA.iPCS.Platform.Infra.Common.Logger;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public partial class RdbhSyncronization : IRdbhSyncronization
    {
        /// <summary>
        /// Disposed together with this instance; both Dispose paths call its Dispose when it is not
        /// null.
        /// </summary>
        private RdbhCommon Common;
        private bool disposed;

        /// <summary>
        /// RdbhSyncronization Class constructor
        /// with parameters
        /// </summary>
        /// <param name="projectName">Project Name</param>
        /// <param name="option">Connection Type</param>
        public RdbhSyncronization(string projectName, int option)
        {
            Common = new RdbhCommon(projectName, option);
            this.disposed = false;
        }

        /// <summary>
        /// RdbhSyncronization Class constructor
        /// without any parameter
        /// </summary>
        public RdbhSyncronization()
        {
            Common = new RdbhCommon();
            this.disposed = false;
        }

        /// <summary>
        /// セッション (初めて使うときに開く)。破棄後は ObjectDisposedException。
        /// </summary>
        private unsafe _Rdbh* Rdbh
        {
            get
            {
                if (this.disposed)
                {
                    throw new ObjectDisposedException(this.GetType().Name);
                }
                return (_Rdbh*)this.Common.RdbhPointer.ToPointer();
            }
        }

        /// <summary>
        /// Function return the last occurred error code for particular method.
        /// </summary>
        /// <param name="methodName">Name of Method</param>
        /// <returns>Error status</returns>
        private ulong getErrorCode(string methodName)
        {
            // The method name and the runtime type name are passed along with the package number,
            // so a derived type reports under its own name.
            return BkCommon.ToErrorCode(methodName, this.GetType().Name, Constants.PackageNumber, true);
        }

        /// <summary>
        /// Validate Recipe group number
        /// </summary>
        /// <param name="groupNo">Recipe group number</param>
        /// <param name="methodName">Function name</param>
        private void validateRecipeGroupNo(short groupNo, string methodName)
        {
            // Accepted range is 1 to 16 inclusive; zero and negative numbers are rejected as well
            // as anything above 16.
            if (groupNo > Constants.MaxRcpGroup
                          || groupNo <= 0)
            {
                ArgumentOutOfRangeException rdbhEx = new ArgumentOutOfRangeException("groupNo", Resource.ArgumentOutOfRangeException_RDBHRcpGroupNoOutOfRange);

                // Both strings are copied to unmanaged ANSI memory because the logger takes raw
                // sbyte pointers.
                IntPtr pMethodName = Marshal.StringToHGlobalAnsi(this.GetType().Name + "." + methodName);
                IntPtr pex = Marshal.StringToHGlobalAnsi(rdbhEx.Message);
                unsafe
                {
                    // If logging throws, the two buffers below are not freed and the range
                    // exception is not the one that escapes.
                    Logger.GetInstance().LogMessage(LogType.Error, RDBHErrorCode.RdbhErrNotExistRcpGroup, (sbyte*)pMethodName.ToPointer(), (sbyte*)pex.ToPointer());
                }
                // Freed before the throw, since nothing else holds these buffers once the log call
                // returns.
                Marshal.FreeHGlobal(pMethodName);
                Marshal.FreeHGlobal(pex);
                throw rdbhEx;
            }
        }

        /// <summary>
        /// 引数の範囲を検査する。範囲外はログを出して ArgumentOutOfRangeException (Resource のメッセージ) を投げる。
        /// </summary>
        /// <param name="inRange">範囲内か</param>
        /// <param name="paramName">引数名</param>
        /// <param name="message">Resource のメッセージ</param>
        /// <param name="code">ログのエラーコード</param>
        /// <param name="methodName">Function name</param>
        private void validateRange(bool inRange, string paramName, string message, ulong code, string methodName)
        {
            if (!inRange)
            {
                throw RdbhCommon.LogError(new ArgumentOutOfRangeException(paramName, message), code, this.GetType().Name + "." + methodName);
            }
        }

        /// <summary>
        /// Dispose method 
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="isDispose">Value</param>
        protected virtual void Dispose(bool isDispose)
        {
            // Only an explicit Dispose marks the object disposed; the other path still releases
            // Common but leaves the flag unset.
            if (isDispose)
            {
                if (Common != null)
                {
                    Common.Dispose();
                }

                this.disposed = true;
            }
            else
            {
                if (Common != null)
                {
                    Common.Dispose();
                }
            }
        }
    }
}
