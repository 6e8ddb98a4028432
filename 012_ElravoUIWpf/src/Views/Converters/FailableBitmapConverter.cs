/*
 * Turns a string binding value into a BitmapImage. Application resource paths are loaded by URI,
 * while other paths are read from disk, scaled down to a decode width passed as the converter
 * parameter. File loading returns null on an empty path or any error, so a failed image yields no
 * source instead of an exception.
 */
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
        /// Built lazily on first use and then shared by all instances; it holds the
        /// /AssemblyName;component prefix of the executing assembly.
        /// </summary>
        private static string resourcePathPrefix;
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var path = System.Convert.ToString(value);
            if (IsResourcePath(path))
            {
                return new BitmapImage(new Uri(path, UriKind.RelativeOrAbsolute));
            }
            else
            {
                var decodePixelWidth = System.Convert.ToInt32(parameter);
                return CreateBitmapImage(path, decodePixelWidth);
            }
        }

        private bool IsResourcePath(string path)
        {
            resourcePathPrefix = resourcePathPrefix ?? string.Format("/{0};component", Assembly.GetExecutingAssembly().GetName().Name);
            // Both the component-relative form and absolute pack URIs count as resources.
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
                using (var stream = File.OpenRead(path))
                {
                    // Reads the frame's width with delayed creation, then rewinds the stream so
                    // the BitmapImage decodes from the start.
                    var width = BitmapFrame.Create(stream, BitmapCreateOptions.DelayCreation, BitmapCacheOption.None).Width;
                    stream.Seek(0, SeekOrigin.Begin);

                    var bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    // OnLoad makes EndInit read the whole stream, which is needed because the
                    // using block disposes the file stream right after the image is returned.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;

                    // Only images wider than the parameter are scaled: a 2000 wide file with
                    // parameter 400 decodes at 400, while a 300 wide file keeps its size.
                    if (width > decodePixelWidth)
                    {
                        bitmapImage.DecodePixelWidth = decodePixelWidth;
                    }
                    bitmapImage.StreamSource = stream;
                    bitmapImage.EndInit();
                    return bitmapImage;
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
