/*
 * Limits text to one line and a maximum length in both binding directions. Each value is cut at
 * its first line break and then to the limit, and the trimmed text is written back to the given
 * text field when the field shows something else. Because the converter is tied to one
 * NSTextField, each field needs its own instance.
 */
using System;
using System.Globalization;
using AppKit;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
    /// 入力値を文字数を制限して返すコンバーター機能。
    /// </summary>
    public class StringToLimitedCharsConverter : MvxValueConverter<string, string>
    {
        //---------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="field">テキストフィールド</param>
        /// <param name="limitNumber">文字数上限</param>
        //---------------------------------------------------------------
        public StringToLimitedCharsConverter(NSTextField field, int limitNumber)
        {
            // The field and the limit stay fixed for the life of the converter, and setString
            // reads both on every conversion.
            textField = field;
            limit = limitNumber;
        }

        #region MvxValueConverter<string,string>の実装

		//---------------------------------------------------------------
		/// <summary>
		/// ViewModelのプロパティを、Viewが利用できる形式に変換します。
		/// </summary>
        /// <param name="value">入力値</param>
		/// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
		/// <param name="parameter">汎用パラメータ。未使用</param>
		/// <param name="culture">カルチャー</param>
		/// <returns>変換後の値</returns>
		//---------------------------------------------------------------
		protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // Same trimming as ConvertBack, so text coming from the view model also fits the
            // field.
            return setString(value);
        }

		//---------------------------------------------------------------
		/// <summary>
		/// ViewのデータをViewModelが利用できる形式に変換します。
		/// </summary>
		/// <param name="value">入力値</param>
        /// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
        /// <param name="parameter">汎用パラメータ。未使用</param>
		/// <param name="culture">カルチャー</param>
		/// <returns>変換後の値</returns>
		//---------------------------------------------------------------
		protected override string ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // Typed text is trimmed before it reaches the view model, so the model never gets more
            // than the limit or a second line.
            return setString(value);
        }

        #endregion

		#region private
		/// <value>テキストフィールド</value>
		private NSTextField textField;

		/// <value>文字数上限</value>
		private int limit;

		/// <summary>入力値を文字数を制限して返す整形処理</summary>
        private string setString(string value)
        {
            // The value must not be null, because IndexOfAny on a null string throws.
            string newValue = value;
			// 入力値に改行があればそれ以降を除去する
			int lineBreakIndex = value.IndexOfAny(newLineChars); // 入力値内の改行の位置を取得する
			if (lineBreakIndex >= 0)
			{
				// Only the first line is kept, so "ab\ncd" becomes "ab".
				newValue = newValue.Substring(0 , lineBreakIndex);
			}

			if (newValue.Length > limit)
            {
                // Remove(limit) keeps the first limit characters; with a limit of 5, "abcdefg"
                // becomes "abcde". A negative limit would make Remove throw.
                newValue = newValue.Remove(limit);
            }

			// 先頭に戻ると末尾に移動してしまうため、比較して限界値よりも長かったら表示だけ補正する
            if (!textField.StringValue.Equals(newValue))
            {
                // This also runs from Convert, so values driven by the view model are written into
                // the field directly as well as being returned.
                textField.StringValue = newValue;
            }

            return newValue;
        }
		/// <value>改行位置と判定する文字配列</value>
		readonly private static char[] newLineChars = { '\n', '\r' };
		#endregion
    }
}
