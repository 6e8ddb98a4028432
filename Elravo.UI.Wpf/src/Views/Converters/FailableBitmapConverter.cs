using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Elravo.UI.Wpf.Views.Converters
{
    public class FailableBitmapConverter : IValueConverter
    {
        /// <summary>
        /// Built once on first use from the executing assembly's name, then shared by every
        /// converter instance.
        /// </summary>
        private static string resourcePathPrefix;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string path = System.Convert.ToString(value);
            if (IsResourcePath(path))
            {
                return new BitmapImage(new Uri(path, UriKind.RelativeOrAbsolute));
            }
            // A null parameter converts to 0, and a decode width of 0 leaves the image at its own
            // size.
            int imageDecodePixelWidth = System.Convert.ToInt32(parameter);
            return CreateBitmapImage(path, imageDecodePixelWidth);
        }

        private bool IsResourcePath(string path)
        {
            resourcePathPrefix = resourcePathPrefix ?? $"/{Assembly.GetExecutingAssembly().GetName().Name};component";

            return path.StartsWith(resourcePathPrefix) || path.StartsWith("pack://application");
        }

        private BitmapImage CreateBitmapImage(string path, int decodePixelWidth)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    double suitedWidth = BitmapFrame.Create(stream, BitmapCreateOptions.DelayCreation, BitmapCacheOption.None)
                                                    .Width;
                    // Reading the frame moved the stream position, so decoding must restart from
                    // the first byte.
                    stream.Seek(0, SeekOrigin.Begin);

                    BitmapImage result = new BitmapImage();
                    result.BeginInit();
                    // OnLoad makes EndInit read all image data, so the image stays usable after
                    // the using block closes the file.
                    result.CacheOption = BitmapCacheOption.OnLoad;
                    // This only shrinks: with parameter 300, a 1200-wide image decodes at width
                    // 300, while a 200-wide one keeps its size.
                    if (suitedWidth > decodePixelWidth)
                    {
                        result.DecodePixelWidth = decodePixelWidth;
                    }
                    result.StreamSource = stream;
                    result.EndInit();

                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
