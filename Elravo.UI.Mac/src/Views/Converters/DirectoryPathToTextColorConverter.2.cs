/*
 * Turns a bound IDirectory into a text color for macOS views: red when its Path is exactly the
 * empty string, otherwise the system text color.
 */
using System;
using AppKit;
using MvvmCross.Platform.Converters;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
    /// 入力されたパスが空の場合、コントロールのテキストの色を赤に変更するコンバーター
    /// </summary>
    public class DirectoryPathToTextColorConverter : MvxValueConverter<IDirectory, NSColor>
    {
        protected override NSColor Convert(IDirectory value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return GetDirectoryPathColor(value);
        }

        public static NSColor GetDirectoryPathColor(IDirectory dir)
        {
            // パスが空の場合は文字色を赤に変更
            if (dir?.Path == string.Empty)
            {
                return NSColor.Red;
            }

            // Reached for a null dir, a null Path, whitespace-only paths and any non-empty path,
            // since null is not equal to string.Empty.
            return NSColor.Text;
        }
    }
}
