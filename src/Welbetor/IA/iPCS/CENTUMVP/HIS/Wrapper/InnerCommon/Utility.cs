namespace Welbetor.IA.iPCS.CENTUMVP.HIS.Wrapper.InnerCommon
{
    /// <summary>
    /// 共通ユーティリティ
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// 二つのオブジェクトが等しいか (両方 null なら等しい)
        /// </summary>
        /// <param name="arg1">オブジェクト１</param>
        /// <param name="arg2">オブジェクト２</param>
        /// <returns>真（true）or偽（false）</returns>
        public static bool ObjectEquals(object arg1, object arg2)
        {
            return object.Equals(arg1, arg2);
        }
    }
}
