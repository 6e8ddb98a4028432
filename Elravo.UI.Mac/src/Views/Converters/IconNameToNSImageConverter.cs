using System;
using System.Globalization;
using AppKit;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
	/// 画像パスの文字列情報から画像ファイルを返すためのコンバーターです。
    /// </summary>
    public class IconNameToNSImageConverter : MvxValueConverter<string, NSImage>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IconNameToNSImageConverter"/> class.
        /// </summary>
        public IconNameToNSImageConverter()
        {
        }

        //---------------------------------------------------------------
        /// <summary>
        /// パスから画像ファイルを返します。
        /// </summary>
        /// <param name="value">入力値</param>
        /// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
        /// <param name="parameter">汎用パラメータ。未使用</param>
        /// <param name="culture">カルチャー</param>
        /// <returns>変換後の値</returns>
        //---------------------------------------------------------------
        protected override NSImage Convert(string value, Type targetType, object parameter
            , CultureInfo culture)
        {
			// The value is an image name for NSImage.ImageNamed, not a file path.
			if (!string.IsNullOrEmpty(value))
            {
				// ImageNamed returns null when no image has that name, so callers get null for
				// unknown names as well as for null or empty input.
				return NSImage.ImageNamed(value);
            }
            return null;
        }
    }
}
