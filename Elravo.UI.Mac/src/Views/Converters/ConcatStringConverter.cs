/*
 * Binding converter that puts a fixed string, given once at construction, in front of each value
 * coming from the view model. Values going back from the view pass through unchanged, so the
 * prefix is not stripped on the way back, and text edited in the view reaches the view model with
 * the prefix still attached.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
	/// <summary>
	/// 文字列連結を行うバリューコンバーター機能。ベースの文字列の後に入力文字を連結して返す。
	/// </summary>
    public class ConcatStringConverter : MvxValueConverter<string, string>
    {
        //---------------------------------------------------------------
		/// <summary>
        /// コンストラクタ
        /// </summary>
		/// <param name="forwardString">ベースになる文字列</param>
        //---------------------------------------------------------------
	    public ConcatStringConverter(string forwardString)
        {
            // Every Convert call on this instance uses this same prefix, so bindings that need
            // different prefixes need separate instances.
            BaseValue = forwardString;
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
        protected override string Convert(string value, Type targetType, object parameter
            , CultureInfo culture)
        {
            // String concatenation treats null as empty. With the prefix "Copy: " and the value
            // "A", the result is "Copy: A"; a null value gives just "Copy: ", a null prefix gives
            // the value alone, and both null give "".
            return BaseValue + value;
        }

		//---------------------------------------------------------------
		/// <summary>
		/// 入力値をそのまま返します。
		/// </summary>
		/// <param name="value">入力値</param>
		/// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
		/// <param name="parameter">汎用パラメータ。未使用</param>
		/// <param name="culture">カルチャー</param>
		/// <returns>入力値そのまま</returns>
		//---------------------------------------------------------------
		protected override string ConvertBack(string value, Type targetType, object parameter
            , CultureInfo culture)
        {
            // There is no inverse here: the text from the view, including any prefix, is returned
            // as it is.
            return value;
        }

        #endregion

		#region private

		//---------------------------------------------------------------
		/// <value>ベースになる文字列</value>
		//---------------------------------------------------------------
		private string BaseValue;
		#endregion
    }
}
