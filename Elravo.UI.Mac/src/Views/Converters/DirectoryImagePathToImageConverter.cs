using System;
using System.Globalization;
using AppKit;
using Elravo.UI.Mac.Utils;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
    /// フォルダのパス情報からフォルダ用のアイコン画像を返すコンバーターです。
    /// </summary>
    public class DirectoryImagePathToImageConverter : MvxValueConverter<string, NSImage>
    {
        #region コンバーター変換メソッド群（実装クラス）
		
        //---------------------------------------------------------------
        /// <summary>
        /// ディレクトリのパスからディレクトリのアイコン画像を返します。
        /// </summary>
        /// <param name="value">New value produced by the binding source (views)</param>
		/// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
		/// <param name="parameter">汎用パラメータ。未使用</param>
		/// <param name="culture">カルチャー</param>
        /// <returns>The new value to use in the application object</returns>
        //---------------------------------------------------------------
		protected override NSImage Convert(string value, Type targetType, object parameter
            , CultureInfo culture)
        {
			// Null and empty paths get a blank image and skip the lookup, so the image view
			// receives a non-null NSImage on this branch.
			if (string.IsNullOrEmpty(value))
			{
				return new NSImage();
			}

			// The icon for a real path comes from DirectoryUtils.
			return DirectoryUtils.GetDirectoryIcon(value);
        }

        #endregion
    }
}
