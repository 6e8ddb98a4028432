namespace Elravo.Common.Error
{
    /// <summary>
    /// MajorCode.
    /// </summary>
    public enum MajorCode : ulong
    {
        /// <summary>
        /// 未設定
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// 基本機能
        /// </summary>
        BaseFunc = 0,
        /// <summary>
        /// ワークフロー
        /// </summary>
        WorkFlow = 0x100000000L,
    }
}
