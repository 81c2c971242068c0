/*
 * Lays out, for native interop, a batch ID stored inline next to a recipe number.
 */
using System.Runtime.InteropServices;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// Size pads the struct to 24 bytes, 2 more than the 20-byte string plus the 2-byte RcpNo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct RdRcpData
    {
        /// <summary>
        /// バッチID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string BatchID;

        /// <summary>
        /// レシピNo
        /// </summary>
        public short RcpNo;
    }
}
