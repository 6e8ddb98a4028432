/*
 * Builds the text of the file name example label: the resource text for the example caption, then
 * the separator StringUtil.ColonAndSpace, then the bound value.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;
using Elravo.UI.Mac.Utils;
using ResourceText = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Views.Converters
{
	/// <summary>
	/// 入力値をファイル名の例に変換して返すコンバーター機能。
	/// 入力値の前に"{SCN_FILE_NAME_EXAMPLE}: "を追加して返す。
	/// </summary>
    public class FileNameExampleConverter : MvxValueConverter<string, string>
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
		protected override string Convert(string value, Type targetType, object parameter
		                                  , CultureInfo culture)
        {
			// A null value adds nothing, leaving just the caption and the separator.
			return ResourceText.SCN_FILE_NAME_EXAMPLE + StringUtil.ColonAndSpace + value;
        }
    }
}
