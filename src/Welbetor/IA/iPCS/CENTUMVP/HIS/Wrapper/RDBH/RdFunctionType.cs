namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.RDBH
{
    /// <summary>
    /// 非同期呼出し時の要求種別
    /// </summary>
    public enum RdFunctionType
    {
        /// <summary>
        /// 情報種別なし
        /// </summary>
        None = 0,
        /// <summary>
        /// グループ指定での要求の同時発行を行う
        /// </summary>
        RdSendRead = 22,
        /// <summary>
        /// グループ指定無し形式での要求の同時発行を行う
        /// </summary>
        RdSendUnitRead = 23,
    }

    /// <summary>
    /// プロジェクト情報に登録されたそれぞれの状態
    /// </summary>
    public enum ValidFunction
    {
        /// <summary>
        /// off
        /// </summary>
        Off = 0,
        /// <summary>
        /// on
        /// </summary>
        On = 1,
    }
}
