namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class Resource {
        /// <summary>
        ///   Looks up a localized string similar to BatchID is null.
        /// </summary>
        internal const string InvalidOperationException_NullBatchID = "BatchID is Null.";

        /// <summary>
        ///   Looks up a localized string similar to CommonName is null.
        /// </summary>
        internal const string InvalidOperationException_NullCommonName = "CommonName is Null.";

        /// <summary>
        ///   Looks up a localized string similar to ItemName is null.
        /// </summary>
        internal const string InvalidOperationException_NullItemName = "ItemName is Null.";

        /// <summary>
        ///   Looks up a localized string similar to UnitName is null.
        /// </summary>
        internal const string InvalidOperationException_NullUnitName = "UnitName is Null.";

        /// <summary>
        ///   Looks up a localized string similar to PlantName is null.
        /// </summary>
        internal const string InvalidOperationException_NullPlantName = "PlantName is Null.";

        /// <summary>
        ///   Looks up a localized string similar to RdOpen faild.
        /// </summary>
        internal const string InvalidOperationException_RdOpen = "RdOpen faild.";

        /// <summary>
        ///   Looks up a localized string similar to The length of {0} cannot exceed {1}..
        /// </summary>
        internal const string ArgumentException_Length = "The length of {0} cannot exceed {1}.";

        /// <summary>
        ///   Looks up a localized string similar to RDBH : Value of Operation No. is out of valid range..
        /// </summary>
        internal const string ArgumentOutOfRangeException_RDBHOperationNoOutOfRange = "RDBH : Value of Operation No. is out of valid range.";

        /// <summary>
        ///   Looks up a localized string similar to RDBH : Value of Recipe Group No. is out of valid range..
        /// </summary>
        internal const string ArgumentOutOfRangeException_RDBHRcpGroupNoOutOfRange = "RDBH : Value of Recipe Group No. is out of valid range.";

        /// <summary>
        ///   Looks up a localized string similar to RDBH : Value of Recipe No. is out of valid range..
        /// </summary>
        internal const string ArgumentOutOfRangeException_RDBHRcpNoOutOfRange = "RDBH : Value of Recipe No. is out of valid range.";

        /// <summary>
        ///   Looks up a localized string similar to RDBH : Value of Unit Recipe No. is out of valid range..
        /// </summary>
        internal const string ArgumentOutOfRangeException_RDBHUnitRcpNoOutOfRange = "RDBH : Value of Unit Recipe No. is out of valid range.";

        /// <summary>
        ///   Looks up a localized string similar to RDBH : Value of {0} is out of valid range..
        /// </summary>
        internal const string ArgumentOutOfRangeException_RDBH_OutOfRange = "RDBH : Value of {0} is out of valid range.";

        /// <summary>
        ///   Looks up a localized string similar to Batch ID is either null or empty string. .
        /// </summary>
        internal const string ArgumentException_InvalidBatchID = "Batch ID is either null or empty string. ";

        /// <summary>
        ///   Looks up a localized string similar to 0 is set to the RDBH Pointer.
        /// </summary>
        internal const string ArgumentException_ErrorRdbhPointer = "0 is set to the RDBH Pointer";

        /// <summary>
        /// All members are const strings, so no instance is ever needed. The
        /// ArgumentException_Length format takes the field name as {0} and the limit as {1}.
        /// </summary>
        private Resource() {
        }
    }
}
