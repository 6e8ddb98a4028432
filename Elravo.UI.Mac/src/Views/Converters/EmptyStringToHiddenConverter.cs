/*
 * Binding converter for a boolean hidden state. It returns true for null or empty text, so the
 * bound control disappears when there is nothing to show.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
	/// <summary>
	/// 文字列が空文字の場合に非表示となるバリューコンバーター機能。
	/// </summary>
    public class EmptyStringToHiddenConverter: MvxValueConverter<string,bool>
    {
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
		protected override bool Convert(string value, Type targetType, object parameter
            , CultureInfo culture)
        {
            // Whitespace such as " " is not empty, so it returns false and the control stays
            // visible.
            return string.IsNullOrEmpty(value);
        }
    }
}
