using System;
using System.Globalization;
using AppKit;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
	/// <summary>
	/// 16進数表記の文字列カラーをNSColorのカラーオブジェクトに変換するバリューコンバーターです。
	/// </summary>
	public class StringToNSColorConverter : MvxValueConverter<string, NSColor>
	{
		#region MvxValueConverter<string,NSColor>の実装

		//---------------------------------------------------------------
		/// <summary>
		/// 16進数表記の文字列カラーをNSColorのカラーオブジェクトに変換します。
		/// </summary>
		/// <param name="value">入力値</param>
		/// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
		/// <param name="parameter">汎用パラメータ。未使用</param>
		/// <param name="culture">カルチャー</param>
		/// <returns>変換後の値</returns>
		/// <exception cref="ElravoAppException">入力形式が正しくない場合、</exception>
		//---------------------------------------------------------------
		protected override NSColor Convert(string value, Type targetType, object parameter
			, CultureInfo culture)
		{
			try
			{
				// The value must look like "#AARRGGBB": the first character is skipped, then
				// alpha, red, green and blue follow as two hex digits each. Anything after index 8
				// is ignored. For example, "#80FF0000" is red at alpha 128/255, about 0.5.
				int alpha = int.Parse(value.Substring(1, 2), NumberStyles.HexNumber);
				int red = int.Parse(value.Substring(3, 2), NumberStyles.HexNumber);
				int green = int.Parse(value.Substring(5, 2), NumberStyles.HexNumber);
				int blue = int.Parse(value.Substring(7, 2), NumberStyles.HexNumber);

				return NSColor.FromRgba(red / 255.0f, green / 255.0f, blue / 255.0f, alpha / 255.0f);
			}
			catch (Exception ex)
			{
				// Any null, length or hex failure is rethrown as ElravoAppException carrying the
				// input text, so callers catch one type.
				throw new ElravoAppException(
					$"Parse Error. This input parameter is {value ?? "null"}.", ex);
			}
		}
		#endregion
	}
}
