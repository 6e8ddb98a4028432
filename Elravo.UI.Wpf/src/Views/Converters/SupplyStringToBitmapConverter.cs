/*
 * Maps an ink id ("C", "M", "Y" or "BK") to a color name and loads the matching PNG from the
 * Elravo.UI.Wpf.Resources assembly through a pack URI. Any other id returns null, and converting
 * back always returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Elravo.UI.Wpf.Views.Converters
{
    /// <summary>
    /// 色名文字列→BitmapImage
    /// </summary>
    public class SupplyStringToBitmapConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert.ToString lets non-string values be compared by their text form.
            var id = System.Convert.ToString(value);
            //色文字列
            var colorName = id == "C" ? "Cyan" :                     //シアン
                            id == "M" ? "Magenta" :                  //マゼンダ
                            id == "Y" ? "Yellow" :                   //イエロー
                            id == "BK" ? "Black" : null;             //ブラック
            //参照ビットマップURL(プロジェクト名が異なると、参照できない)
            string uri = @"pack://application:,,,/Elravo.UI.Wpf.Resources;component/Resources/Image/21_Ink/png/Easybuy" + colorName + ".png";
            //色文字列がnullだったらnull
            if (colorName == null)
            {
                return null;
            }
            //BitmapImage生成
            return new BitmapImage(new Uri(uri, UriKind.RelativeOrAbsolute));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
