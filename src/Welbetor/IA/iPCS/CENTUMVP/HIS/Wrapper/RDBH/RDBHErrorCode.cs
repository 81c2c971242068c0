using System;
using Welbetor.IA.iPCS.Platform.Infra.Common;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// Implementation of no_ifl.h & inc/tgsh.h
    /// </summary>
    public class RDBHErrorCode
	{
        #region Private Field
        // Private field - Constant

        /// <summary> Specified in U16RdbhPrjt name nonexistence. </summary>
        private const ushort U16RdbhErrNotExistPrjt = 1;

        /// <summary> Recipe path information Specified in U16RdbhPrjt nonexistence. </summary>
        private const ushort U16RdbhErrNotExistRcpGroup = 2;

        /// <summary> Train number selection held spontaneously. </summary>
        private const ushort U16RdbhErrInvalidTrain = 3;

        /// <summary> Invalid recipe mode. </summary>
        private const ushort U16RdbhErrInvalidRcpNo = 4;

        /// <summary> Recipe path request is out of range that can be reported to the system. </summary>
        private const ushort U16RdbhErrNotExistPath = 5;

        /// <summary> desired This message is for a unit is not support the service. </summary>
        private const ushort U16RdbhErrNotExistUnitName = 6;

        /// <summary> R2 earlier equipment are invalid Plant name. </summary>
        private const ushort U16RdbhErrNotExistPlantName = 7;
        
        /// <summary> Unit of the recipe number range is out. </summary>
        private const ushort U16RdbhErrInvalidUnitRcpNo = 8;

        /// <summary> Nonexistent batch ID. </summary>
        private const ushort U16RdbhErrNotExistBatchID = 9;

        /// <summary>  Nonexistent recipe COMMON name. </summary>
        private const ushort U16RdbhErrNotExistCommonName = 10;

        /// <summary>  Nonexistent Recipe ITEM name. </summary>
        private const ushort U16RdbhErrNotExistItem = 11;
        
        /// <summary> rd_rd_read_reqSepcified in the array of COMMON to use the message(number of access speed fast table)At istaodwhen out of the set range. </summary>
        private const ushort U16RdbhErrOutOfRangeAccessNo = 12;

        /// <summary> rd_rd_read_reqSepcified in the array of ITEM to use the message accessays(item / unit)At istaodwhen out of the set range. </summary>
        private const ushort U16RdbhErrOutOfRangeNumOfData = 13;

        /// <summary> Response to the high-speed arrangement of messaging outside the defined area. </summary>
        private const ushort U16RdbhErrOutOfRangeAnswerSize = 14;

        /// <summary> Memory addresses specified descriptive province consent address sSpecified area outside the memory addresses sgA when. </summary>
        private const ushort U16RdbhErrAnsAdress = 15;

        /// <summary> ne_appl_id invalid contents, sms area sugarp and all igk area has the same rd_open to request in ​​differ. /
        /// rd_rd_read_req, rd_rd_write_reqAmong the requestedrc_rdbh_pUnit of rd_rd_read_reqysgtm containing negative values​​Or, the number of hysteresis group_rd_rd_read_reqAmong the requestedn_a_grxld_rd_rd_write_reqnumber of relevant items/unitn_itms, rc_doneexceeds n_ans[ in Req /it belongs to Ans structure rc_done[Array, rc_doneizIt belongs to Ans structure rc_doneExceeds the numberNoted that excessive execution exceeding the specified service execution count. </summary>
        private const ushort U16RdbhErrReqPara = 16;

        /// <summary> Rdbh service for exceeding the specified execution count. </summary>
        private const ushort U16RdbhErrYetOpen = 20;

        /// <summary> System internal errors. </summary>
        private const ushort U16RdbhErrInternalServerError = 32;

        /// <summary> Rdbh processing are notes of the timeout. </summary>
        private const ushort U16RdbhErrTimeout = 33;

        /// <summary> Recipe file could not be loaded during response request mystery. </summary>
        private const ushort U16RdbhErrFailExtractRecipeGroupInfo = 34;

        /// <summary> Recipe files It was not found until the recipe group database without replies(header area). </summary>
        private const ushort U16RdbhErrFailedRecpOpen = 35;

        /// <summary> Address specified in rd_rd_write_req mystery island. </summary>
        private const ushort U16RdbhErrInvalidTableAddress = 36;

        /// <summary> The table address specified in the table island rd_rd_write_req exist. /
        /// Table size specified in a range exceeding the set rectangle. /
        /// rd_rd_write_req in the table_spd standardss_lenhad a value not between 0 ~ 2,000,000. /
        /// rd_rd_write_req in the table_spd standardb_lenhad a value not between 0 ~ 200,000,000 </summary>
        private const ushort U16RdbhErrOutOfRangeTableSize = 37;

        /// <summary> rd_rd_write_req Contents of high-speed identification table in rcps_pofle.s_flg sReport areas other than 0,1,2. /
        /// rd_rd_write_req rcps_pofle.s_record flag(Write) Book Wrote Version(Reset)ypsorndb_tc_bkdx the TagComment caao description falls outside the tstiex the description reset as well as the order/
        /// rd_rd_write_req in the rcps_pofle.s_min_valuehad a value not between 0 ~ 65535. /
        /// rd_rd_write_req in the block rcps_pofle.s_high_valuehad a value not between 0 ~ 65535 setra rcps_pofle.s_min_value rcps_pofle.s_high_valueurd_rd_write_reqt_tp_high_speShould not.  uindthoaos original pogo </summary>
        private const ushort U16RdbhErrInvalidRapidAccessTableContents = 38;

        /// <summary> The recipe number and sequence number is in the operational state or when the prescribed request. </summary>
        private const ushort U16RdbhErrInconsistentRequestParameter = 39;

        /// <summary> Recipe file  rcp_read, rcp_write invalid recipe name given! </summary>
        private const ushort U16RdbhErrInvalidRecipeName = 40;
		#endregion

        #region  メンバ変数

        /// <summary> Specified in U16RdbhPrjt name nonexistence. </summary>
        public static readonly ulong RdbhErrNotExistPrjt = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrNotExistPrjt);
    
        /// <summary> Recipe path information Specified in U16RdbhPrjt nonexistence. </summary>
        public static readonly ulong RdbhErrNotExistRcpGroup = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrNotExistRcpGroup);

        /// <summary> Train number selection held spontaneously. </summary>
        public static readonly ulong RdbhErrInvalidTrain = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrInvalidTrain);

        /// <summary> Invalid recipe mode. </summary>
        public static readonly ulong RdbhErrInvalidRcpNo = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrInvalidRcpNo);

        /// <summary> Recipe path request is out of range that can be reported to the system. </summary>
        public static readonly ulong RdbhErrNotExistPath = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrNotExistPath);

        /// <summary> desired This message is for a unit is not support the service. </summary>
        public static readonly ulong RdbhErrNotExistUnitName = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrNotExistUnitName);

        /// <summary> R2 earlier equipment are invalid Plant name. </summary>
        public static readonly ulong RdbhErrNotExistPlantName = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrNotExistPlantName);

        /// <summary> Unit of the recipe number range is out. </summary>
        public static readonly ulong RdbhErrInvalidUnitRcpNo = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrInvalidUnitRcpNo);

        /// <summary> Nonexistent batch ID. </summary>
        public static readonly ulong RdbhErrNotExistBatchID = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrNotExistBatchID);

        /// <summary>  Nonexistent recipe COMMON name. </summary>
        public static readonly ulong RdbhErrNotExistCommonName = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrNotExistCommonName);

        /// <summary>  Nonexistent Recipe ITEM name. </summary>
        public static readonly ulong RdbhErrNotExistItem = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrNotExistItem);

        /// <summary> rd_rd_read_reqSepcified in the array of COMMON to use the message(number of access speed fast table)At istaodwhen out of the set range. </summary>
        public static readonly ulong RdbhErrOutOfRangeAccessNo = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrOutOfRangeAccessNo);

        /// <summary> rd_rd_read_reqSepcified in the array of ITEM to use the message accessays(item / unit)At istaodwhen out of the set range. </summary>
        public static readonly ulong RdbhErrOutOfRangeNumOfData = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrOutOfRangeNumOfData);

        /// <summary> Response to the high-speed arrangement of messaging outside the defined area. </summary>
        public static readonly ulong RdbhErrOutOfRangeAnswerSize = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrOutOfRangeAnswerSize);

        /// <summary> Memory addresses specified descriptive province consent address sSpecified area outside the memory addresses sgA when. </summary>
        public static readonly ulong RdbhErrAnsAdress = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrAnsAdress);

        /// <summary> ne_appl_id invalid contents, sms area sugarp and all igk area has the same rd_open to request in ​​differ. /
        /// rd_rd_read_req, rd_rd_write_reqAmong the requestedrc_rdbh_pUnit of rd_rd_read_reqysgtm containing negative values​​Or, the number of hysteresis group_rd_rd_read_reqAmong the requestedn_a_grxld_rd_rd_write_reqnumber of relevant items/unitn_itms, rc_doneexceeds n_ans[ in Req /it belongs to Ans structure rc_done[Array, rc_doneizIt belongs to Ans structure rc_doneExceeds the numberNoted that excessive execution exceeding the specified service execution count. </summary>
        public static readonly ulong RdbhErrReqPara = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrReqPara);

        /// <summary> Rdbh service for exceeding the specified execution count. </summary>
        public static readonly ulong RdbhErrYetOpen = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrYetOpen);

        /// <summary> System internal errors. </summary>
        public static readonly ulong RdbhErrInternalServerError = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrInternalServerError);

        /// <summary> Rdbh processing are notes of the timeout. </summary>
        public static readonly ulong RdbhErrTimeout = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrTimeout);

        /// <summary> Recipe file could not be loaded during response request mystery. </summary>
        public static readonly ulong RdbhErrFailExtractRecipeGroupInfo = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrFailExtractRecipeGroupInfo);

        /// <summary> Recipe files It was not found until the recipe group database without replies(header area). </summary>
        public static readonly ulong RdbhErrFailedRecpOpen = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrFailedRecpOpen);

        /// <summary> Address specified in rd_rd_write_req mystery island. </summary>
        public static readonly ulong RdbhErrInvalidTableAddress = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrInvalidTableAddress);

        /// <summary> The table address specified in the table island rd_rd_write_req exist. /
        /// Table size specified in a range exceeding the set rectangle. /
        /// rd_rd_write_req in the table_spd standardss_lenhad a value not between 0 ~ 2,000,000. /
        /// rd_rd_write_req in the table_spd standardb_lenhad a value not between 0 ~ 200,000,000 </summary>
        public static readonly ulong RdbhErrOutOfRangeTableSize = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrOutOfRangeTableSize);

        /// <summary> rd_rd_write_req Contents of high-speed identification table in rcps_pofle.s_flg sReport areas other than 0,1,2. /
        /// rd_rd_write_req rcps_pofle.s_record flag(Write) Book Wrote Version(Reset)ypsorndb_tc_bkdx the TagComment caao description falls outside the tstiex the description reset as well as the order/
        /// rd_rd_write_req in the rcps_pofle.s_min_valuehad a value not between 0 ~ 65535. /
        /// rd_rd_write_req in the block rcps_pofle.s_high_valuehad a value not between 0 ~ 65535 setra rcps_pofle.s_min_value rcps_pofle.s_high_valueurd_rd_write_reqt_tp_high_speShould not.  uindthoaos original pogo </summary>
        public static readonly ulong RdbhErrInvalidRapidAccessTableContents = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrInvalidRapidAccessTableContents);

        /// <summary> The recipe number and sequence number is in the operational state or when the prescribed request. </summary>
        public static readonly ulong RdbhErrInconsistentRequestParameter = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrInconsistentRequestParameter);

        /// <summary> Recipe file  rcp_read, rcp_write invalid recipe name given! </summary>
        public static readonly ulong RdbhErrInvalidRecipeName = Module1.MakeErrorCode(SeverityCode.SEVERITY_ERROR, Constants.PackageNumber, U16RdbhErrInvalidRecipeName);
        #endregion
	}
}
