using System;
using Welbetor.IA.iPCS.Platform.Infra.Common;

namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary> RDBH共通ヘッダ
    /// Implementation of ぶnhdr.h
    /// </summary>
    public sealed class Constants
    {
        #region  メンバ変数
        // メンバ - *

        /// <summary> 1回のReadReq at RdItemInfでできるItem最大数</summary>
        private const int maxItemDsp = 512;

        #endregion

        #region  メンバ変数

        /// <summary> 拡大到達",データ有り</summary>
        public const int RDOptDtMaxExpand = 0x00000001;

        /// <summary> ValidityCheckNG  ",Read継続</summary>
        public const int RDOptVhfErrIgnore = 0x00000002;

        /// <summary> ValidityCheck早出し  ,ﾌｫｰｽWt(異常時)</summary>
        public const int RDOptVhfHiPriority = 0x00000004;

        /// <summary> 強制Wt(正常時)</summary>
        public const int RDOptForceWrt = 0x00000008;

        /// <summary> ﾌｫｰﾑｴﾗｰNG</summary>
        public const int RDOptFrmErrNotAcpt = 0x00000020;

        /// <summary> ﾃﾞｰﾀLimit解除</summary>
        public const int RDOptUnlimitedLoad = 0x00000010;

        /// <summary> Read最大ﾃﾞｰﾀｻｲｽﾞ(Byte)</summary>
        public const int RDReadTblDtSize = 24;

        /// <summary> UnitRead1ﾌﾟﾛｸﾞﾗﾑ、1ｱｸｾｽのﾃﾞｰﾀ最大ｻｲｽﾞ (Byte)</summary>
        public const int RDUnitReadTblDtSize = 0;

        /// <summary> Readﾃｰﾌﾞﾙｵﾌｾｯﾄ</summary>
        public const int RDReadTblOffset = 512;

        /// <summary> DC用UnitReadﾃｰﾌﾞﾙｵﾌｾｯﾄ</summary>
        public const int RDUnitReadTblOffset = RDReadTblOffset;

        /// <summary> ﾃﾞﾌｫﾙﾄRD処理ｵﾌﾟｼｮﾝ </summary>
        public const int DefaultOption = 0;

        /// <summary> Default TRN ﾌﾟﾛｼﾞｪｸﾄ名</summary>
        public const string DefaultProjectName = "";
        #endregion

        #region コンストラクタ, デストラクタ
        // コンストラクタ, デストラクタ - Publicなコンストラクタ・デストラクタ

        /// <summary> Initializes a new instance of the Constants class. froze to prevent instantiation. </summary>
        private Constants()
        {
        }
        #endregion

        #region メンバ変数
        // メンバ - *

        /// <summary> Recipe data使用ﾊﾟｯｹｰｼﾞ無し時の応答機能PackageNumber</summary>
        public const uint PackageNumber = 0x00010001;

        /// <summary> dt_mx_rcp_gr(仕様)</summary>
        public const uint MaxRcpGroup = 16;

        /// <summary>RdFunction配列要素数</summary>
        public const int RDFuncMaxNum = 64;

        /// <summary> Common Blockの名前長が8文字."\0"を除く</summary>
        public const short MaxCommonBlockNameLength = 8;

        /// <summary> Item名の最大長さ（8 Characters + "\0"）for delimiting end of names</summary>
        public const short MaxItemNameLength = 8;

        /// <summary> Maximum number of items to be displayed in the overview window</summary>
        public const short MaxOverViewItems = 8;

        /// <summary> Maximum number of items to be displayed in the overview window on softkey</summary>
        public const short MaxOverViewSoftKeyItems = 8;

        /// <summary> Maximum width of the engineering unit</summary>
        public const short MaxEngUnitLength = 8;

        /// <summary> 16 Characters + "\0"(Sentinal)</summary>
        public const short MaxItemCommentLength = 16;

        /// <summary> Maximum length of normal step comments</summary>
        public const short MaxStepCommentLength = 64;

        /// <summary> Maximum length of operation names</summary>
        public const short MaxOperationNameLength = 16;

        /// <summary> Maximum number of user defined operations supported</summary>
        public const short MaxNoOperationsSupported = 99;

        /// <summary> Maximum no of unit steps to be displayed per group</summary>
        public const short MaxNoUnitStep = 32;

        /// <summary> Maximum length of color names required by SCS</summary>
        public const short MaxFlagColorNameLength = 16;

        /// <summary> Flag description width</summary>
        public const short MaxFlagDescriptionLength = 32;

        /// <summary> Maximum number of flags in a flag matrix</summary>
        public const short MaxNoOfFlags = 16;

        /// <summary> 最大S ﾌｧｲﾙｻｲｽﾞ</summary>
        public const int SFCMaxFileSize = 60 * 1024;
        #endregion

        /// <summary>
        /// Public copy of the private maxItemDsp limit.
        /// </summary>
        public const int RD_DtMaxItemDsp = maxItemDsp;
    }
}
