using System;
using System.Globalization;
using MvvmCross.Converters;
using ResourceText = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
    /// セキュアスキャンユーザ名入力画面 ユーザ名に（MFD未承認）の文言を付加するコンバーター
    /// </summary>
    public class SecureScanUserNameConverter : MvxValueConverter<string, string>
    {
        //---------------------------------------------------------------
		/// <summary>
		/// 入力値の末尾に（MFD未承認）の文言を付加して返します。
		/// </summary>
		/// <param name="value">入力値</param>
		/// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
		/// <param name="parameter">
		/// 文言を付加するかどうか。(Converter.Parameterに設定)
		/// </param>
		/// <param name="culture">カルチャー</param>
		/// <returns>変換後の値</returns>
        //---------------------------------------------------------------
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
			// Only a boxed true parameter adds the suffix. False, null or a non-bool parameter
			// returns the name unchanged.
			if (parameter is bool isSfl && isSfl)
			{
                // ユーザ名に（MFD未承認）を付与
				return value + ResourceText.SCN_SECURESCAN_NOTSFL_MODEL;
			}

			return value;
        }

		//---------------------------------------------------------------
		/// <summary>
		/// 入力値の末尾から（MFD未承認）の文言を削除して返します。
		/// </summary>
		/// <param name="value">入力値</param>
        /// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
        /// <param name="parameter">
		/// 文言を付加するかどうか。(Converter.Parameterに設定)
		/// </param>
		/// <param name="culture">カルチャー</param>
		/// <returns>変換後の値</returns>
		//---------------------------------------------------------------
		protected override string ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
		{
			if (parameter is bool isSfl && isSfl)
			{
				// ユーザ名から（MFD未承認）を削除
				int lastIndex = ResourceText.SCN_SECURESCAN_NOTSFL_MODEL.Length;
				// This trims a tail as long as the suffix, only when the text still ends
				// with what Convert added. For example, "user" plus a 4-character suffix trims
				// back to "user".
				if (value != null && value.EndsWith(ResourceText.SCN_SECURESCAN_NOTSFL_MODEL, StringComparison.Ordinal))
				{
					return value.Substring(0, (value.Length - lastIndex));
				}
			}

			return value;
		}
    }
}
