namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// データ種別
    /// </summary>
    public enum RdRcpDataType
    {
        /// <summary>
        /// 要求の対象となる情報が基準レシピ／現状とも存在する場合は基準レシピを対象とする。
        /// </summary>
        Rd_RcpKindDepend = 0,
        /// <summary>
        /// レシピ名
        /// </summary>
        Rd_RcpKindName = 1,
        /// <summary>
        /// レシピコメント
        /// </summary>
        Rd_RcpKindComment = 2,
        /// <summary>
        /// バッチID
        /// </summary>
        Rd_RcpKindBatchId = 3,
        /// <summary>
        /// レシピ番号
        /// </summary>
        Rd_RcpKindRcpNo = 4,
        /// <summary>
        /// ユニットレシピ情報が取得できる(ユニット情報あり)
        /// </summary>
        Rd_RcpKindUnit = 5,
        /// <summary>
        /// ユニットレシピ情報が取得できない(運用対象外含め)
        /// </summary>
        Rd_RcpKindOther = 6,
    }
}
