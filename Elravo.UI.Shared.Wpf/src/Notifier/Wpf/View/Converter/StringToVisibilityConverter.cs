using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Elravo.Notifier.Wpf.View.Converter
{
    /// <summary>
    /// 文字列から可視化属性への変換クラス
    /// </summary>
    public class StringToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// 値の変換を行う
        /// </summary>
        /// <param name="value">変換する文字列</param>
        /// <param name="targetType">変換先の型</param>
        /// <param name="parameter">オプションパラメーター</param>
        /// <param name="culture">変換に使用するカルチャ情報</param>
        /// <returns>変換した値</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws for a non-string value; null and empty both collapse the element, so
            // an empty binding takes no layout space.
            return string.IsNullOrEmpty((string)value) ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// 値の逆変換を行う
        /// </summary>
        /// <param name="value">逆変換する値</param>
        /// <param name="targetType">変換先の型</param>
        /// <param name="parameter">オプションパラメーター</param>
        /// <param name="culture">変換に使用するカルチャ情報</param>
        /// <returns>変換した値</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: a value edited in the UI is never converted back.
            return null;
        }
    }
}
