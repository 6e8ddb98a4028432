/*
 * A number formatter that never accepts the typed text as it is and always supplies a corrected
 * replacement instead. The replacement keeps only digits, is cut to digitNum characters, and is
 * never empty or zero.
 */
namespace Elravo.UI.Mac.Views.Parts {
    using Foundation;

    /// <summary>
    /// 整数値のみ入力チェックと編集用クラス
    /// </summary>
    public class OnlyIntegerValueFormatter : NSNumberFormatter {
        /// <summary>
        /// Largest number of characters kept from the input.
        /// </summary>
        private readonly int digitNum;

        public OnlyIntegerValueFormatter(int digitNum) {
            this.digitNum = digitNum;
        }

        /// <summary>
        /// 入力変更時のチェック処理
        /// </summary>
        /// <param name="partialString">入力文字列</param>
        /// <param name="newString">編集後の文字列</param>
        /// <param name="error">エラー</param>
        /// <returns>常にfalse</returns>
        public override bool IsPartialStringValid(string partialString, out string newString, out NSString error) {
            // Returning false with a newString makes Cocoa show newString in place of the typed
            // text, so every edit is replaced by the normalised value.
            error = null;

            // 空文字の場合の処理
            if (partialString.Length == 0) {
                // An empty field becomes "1".
                newString = 1.ToString();
                return false;
            }

            // 指定した桁数＋1以上の入力があった場合の処理
            if (partialString.Length > this.digitNum) {
                // One leading '0' is dropped before trimming, then characters are removed from the
                // end; with digitNum 3, "0123" becomes "123" and "45678" becomes "456".
                if (partialString[0].Equals('0')) {
                    // 先頭を削除
                    partialString = partialString.Remove(0, 1);
                }
                while (partialString.Length > this.digitNum) {
                    // 指定した桁数まで末尾を削除
                    partialString = partialString.Remove(partialString.Length - 1);
                }
            }

            // A non-digit first character becomes "0" and later non-digits are dropped, so "a12"
            // gives "012", which parses to 12.
            string tmpStr = partialString[0].ToString();
            if (!IsNumber(tmpStr)) {
                tmpStr = "0";
            }
            for (int i = 1; i < partialString.Length; i++) {
                char tmpChar = partialString[i];
                if (IsNumber(tmpChar.ToString())) {
                    tmpStr = tmpStr + tmpChar;
                }
            }

            int result;
            bool parseSuccess = int.TryParse(tmpStr, out result);
            // A zero result or a failed parse, such as a value too large for int, gives "1"; for
            // example "000" becomes "1".
            if (parseSuccess && result != 0) {
                newString = result.ToString();
            } else {
                newString = 1.ToString();
            }

            return false;
        }

        /// <summary>
        /// 文字列が数字かどうか判定する
        /// </summary>
        /// <param name="str">判定したい文字列</param>
        /// <returns>true:数字、false:数字じゃない</returns>
        private bool IsNumber(string str) {
            int result = 0;
            return int.TryParse(str, out result);
        }
    }
}
