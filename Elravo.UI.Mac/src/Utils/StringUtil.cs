namespace Elravo.UI.Mac.Utils
{
    /// <summary>
    /// <see cref="string" />に対する関連処理を提供します。
    /// </summary>
    public static class StringUtil
    {
        /// <summary>
        /// コロンとスペース[<c>": "</c>]を取得します。
        /// </summary>
        public static readonly string ColonAndSpace = ": ";

        /// <summary>
        /// 三点リーダー[<c>"..."</c>]を取得します。
        /// </summary>
        public static readonly string HorizontalEllipsis = "...";
    }
}
