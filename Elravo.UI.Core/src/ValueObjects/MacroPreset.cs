namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// マクロ変数を取得するためのプリセットから列挙
    /// </summary>
    public enum MacroPreset
    {
        /// <summary>
        /// 年
        /// </summary>
        Year = 0,

        /// <summary>
        /// 月
        /// </summary>
        Month = 1,

        /// <summary>
        /// 日
        /// </summary>
        Date = 2,

        /// <summary>
        /// 時
        /// </summary>
        Hour = 3,

        /// <summary>
        /// 分
        /// </summary>
        Minute = 4,

        /// <summary>
        /// 秒
        /// </summary>
        Second = 5,

        /// <summary>
        /// 生成順
        /// </summary>
        Count = 6,

        /// <summary>
        /// 総数
        /// </summary>
        TotalCount = 7
    }
}
