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

        /// <summary>
        /// The digits of the string alone, full-width digits made half-width ("１2-a3" gives "123").
        /// </summary>
        public static string ToNumberOnlyString(this string str)
        {
            var digits = new System.Text.StringBuilder();
            foreach (char c in str)
            {
                if (c >= '0' && c <= '9') digits.Append(c);
                else if (c >= '０' && c <= '９') digits.Append((char)('0' + (c - '０')));
            }
            return digits.ToString();
        }
    }
}
