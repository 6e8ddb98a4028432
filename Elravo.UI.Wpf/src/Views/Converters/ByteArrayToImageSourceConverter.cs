/*
 * Decodes a byte array into a frozen BitmapImage; null, empty or undecodable data yields an empty
 * BitmapImage rather than null.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class ByteArrayToImageSourceConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is byte[] bytes && bytes.Length > 0)
            {
                try
                {
                    using (var stream = new MemoryStream(bytes))
                    {
                        var img = new BitmapImage();
                        img.BeginInit();
                        // OnLoad forces decoding during EndInit, so disposing the MemoryStream at
                        // the end of the using block does not lose the pixels.
                        img.CacheOption = BitmapCacheOption.OnLoad;
                        img.StreamSource = stream;
                        img.EndInit();
                        // Freezing makes the image immutable and usable from threads other than
                        // the one that created it.
                        img.Freeze();
                        return img;
                    }
                }
                catch (Exception)
                {
                    // Any decoding exception is swallowed and replaced with an empty image.
                    return new BitmapImage();
                }
            }
            else
            {
                return new BitmapImage();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
