namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// RdItemInfoReqのOption
    /// </summary>
    public enum RdItemInfoReqOption : ushort
    {
        /// <summary>
        /// 制御レシピあり
        /// </summary>
        Rd_OptItemInfCtrlRecipe = 0,
        /// <summary>
        /// レシピコメントあり
        /// </summary>
        Rd_OptItemInfRcpCom = 1,
    }
}
