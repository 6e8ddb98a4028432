/*
 * Loads images from files or byte arrays as frozen WPF bitmaps, decoded at a smaller width when
 * wider than asked, and reads image sizes and orientation with GDI+. Each public loader runs the
 * decode on a new STA thread and blocks until that thread ends. Both share
 * CreateBitmapImageFromStream, which probes the width, rewinds, decodes and freezes. Failures
 * become null, a 0 by 0 size or false, except in the orientation check.
 */
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Wpf.Services
{
    public class BitmapService : Elravo.UI.Core.Services.IBitmapService
    {
        /// <summary>
        /// Runs the load on its own thread and waits with Join; gives null when the file cannot be
        /// read or decoded.
        /// </summary>
        public object CreateBitmapImage(string filePath, int decodePixelWidth)
        {
            
            BitmapImage image = null;
            Thread thread = new Thread(new ThreadStart(() =>
            {
                image = CreateBitmapImage(filePath, decodePixelWidth, BitmapCacheOption.OnLoad);
                // Queues a shutdown at idle priority, then Run pumps any work posted to this
                // thread's dispatcher before exiting, so the thread ends and Join returns.
                Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.SystemIdle);
                Dispatcher.Run();
            }));
            // WPF objects are created on an STA thread, the apartment WPF expects.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Set on the worker thread; Join makes the assignment visible here.
            return image;
        }

        public object CreateBitmapImage(byte[] bytes, int decodePixelWidth)
        {

            BitmapImage image = null;
            Thread thread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    using (var stream = new MemoryStream(bytes))
                    {
                        image = CreateBitmapImageFromStream(stream, decodePixelWidth, BitmapCacheOption.OnLoad);
                    }
                }
                catch
                {
                    // Any failure, null bytes included, gives null.
                    image = null;
                }
               
                Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.SystemIdle);
                Dispatcher.Run();
            }));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return image;
        }


        public Elravo.UI.Core.Services.Orientation GetOrientationFromFile(string filePath)
        {
            // A missing file counts as portrait; an existing file GDI+ cannot open throws.
            if(!File.Exists(filePath))
            {
                return Core.Services.Orientation.Portrait;
            }

            using (var bitmap = new Bitmap(filePath))
            {
                // Height equal to width counts as portrait: 100 by 100 gives Portrait, 200 wide by
                // 100 high gives Landscape.
                return bitmap.Height >= bitmap.Width ? UI.Core.Services.Orientation.Portrait : UI.Core.Services.Orientation.Landscape;
            }
        }

        public PixelSize GetImageSize(string filePath)
        {
            try
            {
                // Passing false for validation lets GDI+ read the header without checking all
                // image data, which is enough for the size.
                using (FileStream file = File.OpenRead(filePath))
                using (Image image = Image.FromStream(file, false, false))
                {
                    return new PixelSize(image.Width, image.Height);
                }
            }
            catch
            {
                return new PixelSize(0, 0);
            }
        }


        private BitmapImage CreateBitmapImage(string filePath, int decodePixelWidth, BitmapCacheOption cacheOption)
        {
            try
            {
                // With OnLoad caching EndInit reads all pixels, so the image no longer needs the
                // stream once it is closed.
                using (FileStream stream = File.OpenRead(filePath))
                {
                    return CreateBitmapImageFromStream(stream, decodePixelWidth, cacheOption);
                }
            }
            catch
            {
                return null;
            }
        }


        private BitmapImage CreateBitmapImageFromStream(Stream stream, int decodePixelWidth, BitmapCacheOption cacheOption)
        {
            // Delayed creation reads the frame's width without a full decode.
            var actualBitmapFrame = BitmapFrame.Create(stream, BitmapCreateOptions.DelayCreation, BitmapCacheOption.None);
            var actualSize = actualBitmapFrame.Width;
            // The probe moved the stream; the real decode must start from the beginning.
            stream.Seek(0, SeekOrigin.Begin);

            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = cacheOption;

            // Only shrinks: width 4000 with decodePixelWidth 800 decodes 800 wide with height in
            // proportion, while width 600 stays full size.
            if (actualSize > decodePixelWidth)
            {
                image.DecodePixelWidth = decodePixelWidth;
            }

            image.StreamSource = stream;
            image.EndInit();
            // Freezing makes the image read-only so threads other than the creating worker can use
            // it.
            image.Freeze();
            return image;
        }


            /// <summary>The pixel size of an image held in memory; 0 by 0 when it cannot be read, as for a file.</summary>
        public PixelSize GetImageSize(byte[] bytes)
        {
            try
            {
                using (var stream = new MemoryStream(bytes))
                using (Image image = Image.FromStream(stream, false, false))
                {
                    return new PixelSize(image.Width, image.Height);
                }
            }
            catch
            {
                return new PixelSize(0, 0);
            }
        }

        /// <summary>
        /// Inverts the black and white of a scanned page in place (each colour channel becomes its complement) and
        /// saves it in its own format; false when the file cannot be read or written.
        /// </summary>
        public bool InvertBlackAndWhite(string filePath)
        {
            try
            {
                // Bytes are copied into memory first so GDI+ does not hold the file open, letting
                // Save overwrite the same path.
                using (var source = new Bitmap(new MemoryStream(File.ReadAllBytes(filePath))))
                using (var inverted = new Bitmap(source.Width, source.Height))
                using (var graphics = Graphics.FromImage(inverted))
                using (var attributes = new System.Drawing.Imaging.ImageAttributes())
                {
                    // Each channel c becomes 1 - c, so byte 255 becomes 0 and 64 becomes 191;
                    // alpha is kept.
                    attributes.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(new float[][]
                    {
                        new float[] { -1, 0, 0, 0, 0 },
                        new float[] { 0, -1, 0, 0, 0 },
                        new float[] { 0, 0, -1, 0, 0 },
                        new float[] { 0, 0, 0, 1, 0 },
                        new float[] { 1, 1, 1, 0, 1 },
                    }));
                    inverted.SetResolution(source.HorizontalResolution, source.VerticalResolution);
                    graphics.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
                    // RawFormat keeps the file's format, so a PNG is saved back as PNG.
                    inverted.Save(filePath, source.RawFormat);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
}
}
