/*
 * Wraps one recipe description string. Its getter turns null into the empty string, its hash is
 * that string's hash or 0 for null, and == and != use the default value-type Equals.
 */
namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    public struct RdRcpDesc
    {
        private string rcpDescription;

        /// <summary>
        /// Gets or sets rcpDescription
        /// </summary>
        public string RcpDescription
        {
            get
            {
                return this.rcpDescription == null ? string.Empty : this.rcpDescription;
            }
            set
            {
                this.rcpDescription = value;
            }
        }

        public override int GetHashCode()
        {
            int hash = 0;
            if (this.rcpDescription != null)
            {
                hash = this.rcpDescription.GetHashCode();
            }
            return hash;
        }

        public static bool operator ==(RdRcpDesc arg1, RdRcpDesc arg2)
        {
            return arg1.Equals(arg2);
        }

        public static bool operator !=(RdRcpDesc arg1, RdRcpDesc arg2)
        {
            return !arg1.Equals(arg2);
        }
    }
}
