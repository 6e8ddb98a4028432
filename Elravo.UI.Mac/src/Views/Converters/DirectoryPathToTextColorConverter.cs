using System;
using System.Globalization;
using AppKit;
using MvvmCross.Converters;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
	/// ディレクトリのパスからテキストフィールドの文字色を返すコンバーターです。
    /// </summary>
	public class DirectoryPathToTextColorConverter : MvxValueConverter<IDirectory, NSColor>
    {
        #region 静的メソッド

        //---------------------------------------------------------------
        /// <summary>
		/// ディレクトリ情報オブジェクトからテキストフィールドの文字色を返す。
        /// </summary>
        /// <returns>The directory path color.</returns>
        /// <param name="dir">Dir.</param>
        //---------------------------------------------------------------
        public static NSColor GetDirectoryPathColor(IDirectory dir)
        {
			// A null directory gives a null path, which takes the normal text colour below, not
			// the red one.
			return GetDirectoryPathColor(dir?.Path);
        }
        //---------------------------------------------------------------
        /// <summary>
		/// ディレクトリパス情報からテキストフィールドの文字色を返す。
        /// </summary>
        /// <returns>The directory path color.</returns>
        /// <param name="dirPath">パス情報文字列</param>
        //---------------------------------------------------------------
        public static NSColor GetDirectoryPathColor(string dirPath)
        {
			// Only the exact empty string turns the text red. Null and whitespace-only paths keep
			// the normal text colour.
			if (dirPath == string.Empty)
			{
				return NSColor.Red;
			}
			else
			{
				return NSColor.Text;
			}
        }
        #endregion
		
		#region コンバーター変換メソッド群（実装クラス）
        //---------------------------------------------------------------
        /// <summary>
        /// Convert the specified Value, TargetType, ParameterConvert and Culture.
        /// </summary>
		/// <param name="value">New value produced by the binding source (views)</param>
		/// <param name="targetType">変換実施オブジェクトが保有するクラスのType</param>
		/// <param name="parameter">汎用パラメータ。未使用</param>
		/// <param name="culture">カルチャー</param>
        /// <returns>The new value to use in the application object</returns>
        //---------------------------------------------------------------
        protected override NSColor Convert(IDirectory value, Type targetType
            , object parameter, CultureInfo culture)
        {
			// This uses the same colour rule as the static overloads, so bound fields and directly
			// coloured fields agree.
			return DirectoryPathToTextColorConverter.GetDirectoryPathColor(value);
        }
       #endregion
    }
}
