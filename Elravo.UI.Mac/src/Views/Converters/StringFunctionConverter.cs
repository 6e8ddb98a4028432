/*
 * Wraps a string function supplied by the caller as a one-way binding converter. Values from the
 * view model pass through the function on their way to the view, and values from the view come
 * back unchanged.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
	/// ラムダ式による関数を生成して変換処理を行うコンバーター機能。
    /// </summary>
    public class StringFunctionConverter : MvxValueConverter<string, string>
    {
        //---------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
		/// <param name="func">文字列を返す関数</param>
        //---------------------------------------------------------------
		public StringFunctionConverter(Func<string, string> func)
        {
            // The function may be null; Convert then passes the values through as they are.
            this.func = func;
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
            // Falls back to the input both when no function is set and when the function returns
            // null. For example, a function that returns null for "abc" still leaves "abc"
            // displayed.
            return func?.Invoke(value) ?? value;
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
            // No inverse of the function is applied, so text edited in the view reaches the view
            // model exactly as typed.
            return value;
        }

        #endregion

		#region private

		//---------------------------------------------------------------
		/// <value>文字列を返す関数</value>
		//---------------------------------------------------------------
		private Func<string,string> func;
		#endregion
    }
}
