namespace Elravo.UI.Mac.Utils
{
    /// <summary>
    /// <see cref="string"/>型に対する拡張メソッドを定義するクラスです。
    /// </summary>
    internal static class StringExtension
    {
        /// <summary>
        /// 対象のインスタンスを<see cref="Foundation.NSString"/>のインスタンス化して返します。
        /// </summary>
        /// <param name="str">今回プロセスの変換対象のインスタンス。</param>
        /// <returns>
        /// 今回プロセスの変換結果を返します。
        /// </returns>
        public static Foundation.NSString ToNSString(this string str)
        {
            // Each call creates a new native string; nothing is cached or shared between calls.
            return new Foundation.NSString(str);
        }
    }
}
