/*
 * Loads images with ImageIO for display, reads their pixel sizes and orientation, and inverts
 * image colors in place. Both public CreateBitmapImage overloads wrap their source in a
 * CGDataProvider factory and pass it to the private overload. That overload builds the image on a
 * separate thread and waits for it, and CreateThumbnailImage uses CalcMaxPixelSize to scale the
 * image. GetOrientationFromFile relies on GetImageSize, and failures in the ImageIO work come back
 * as zero sizes, null images or false.
 */
using CoreGraphics;
using Foundation;
using ImageIO;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using AppKit;
using System;
using System.IO;
using System.Threading;

namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// <see cref="AppKit.NSImage" />に対する操作を行います
    /// </summary>
    public class BitmapService : IBitmapService
    {
        /// <summary>
        /// ビットマップイメージを作成して、画像サイズの倍率に応じて自動で縮小します
        /// </summary>
        /// <param name="filePath">画像ファイルのパス</param>
        /// <param name="decodePixelWidth">縮小後の横幅</param>
        /// <returns>画像イメージ</returns>
        public object CreateBitmapImage(string filePath, int decodePixelWidth)
        {
            FileInfo info = new FileInfo(filePath);
            // A missing file returns null without starting the decoding thread.
            if (info == null || !info.Exists)
            {
                return null;
            }

            // The data provider is created inside the worker thread, so an error while opening it
            // is caught there and produces null.
            return this.CreateBitmapImage(() => { return new CGDataProvider(filePath); }, decodePixelWidth);
        }

        /// <summary>
        /// ビットマップイメージを作成して、画像サイズの倍率に応じて自動で縮小します
        /// </summary>
        /// <param name="bytes">バイト列</param>
        /// <param name="decodePixelWidth">縮小後の横幅</param>
        /// <returns>画像イメージ</returns>
        public object CreateBitmapImage(byte[] bytes, int decodePixelWidth)
        {
            return this.CreateBitmapImage(() => { return new CGDataProvider(bytes, 0, bytes.Length); }, decodePixelWidth);
        }

        /// <summary>
        /// 画像の向きを取得します
        /// </summary>
        /// <param name="filePath">画像のPath</param>
        /// <returns>　画像の向き</returns>
        public Orientation GetOrientationFromFile(string filePath)
        {
            PixelSize fileSize = this.GetImageSize(filePath);

            // Only a strictly wider image is landscape. Square images, and files whose size could
            // not be read (0 x 0), count as portrait.
            if (fileSize.Width > fileSize.Height)
            {
                return Orientation.Landscape;  // 横
            }
            return Orientation.Portrait;  // 縦
        }

        /// <summary>
        /// ビットマップイメージを作成して、画像サイズの倍率に応じて自動で縮小します
        /// </summary>
        /// <param name="dataProviderFunc">バイト列作成用関数</param>
        /// <param name="decodePixelWidth">縮小後の横幅</param>
        /// <returns>画像イメージ</returns>
        private NSImage CreateBitmapImage(Func<CGDataProvider> dataProviderFunc, int decodePixelWidth)
        {
            NSImage image = null;
            // The work runs on a new thread, and Join blocks the caller until it ends. The image
            // variable is written by that thread and read only after Join.
            Thread soft = new Thread(() =>
            {
                try
                {
                    using (CGDataProvider dataProvider = dataProviderFunc.Invoke())
                    {
                        image = this.CreateThumbnailImage(dataProvider, decodePixelWidth);
                    }
                }
                catch (Exception)
                {
                    // Any exception from creating the provider or the thumbnail is swallowed,
                    // leaving null.
                    image = null;
                }
            });
            soft.Start();
            soft.Join();
            return image;
        }

        private NSImage CreateThumbnailImage(CGDataProvider dataProvider, int decodePixelWidth)
        {
            using (CGImageSource source = CGImageSource.FromDataProvider(dataProvider))
            {
                CGImageProperties properties = source.GetProperties(0);
                // Without both pixel dimensions in the first image's properties no scale can be
                // computed, so null is returned.
                if (properties?.PixelWidth == null
                    || properties.PixelHeight == null)
                {
                    return null;
                }
                int maxPixelSize = this.CalcMaxPixelSize(properties.PixelWidth.Value, properties.PixelHeight.Value, decodePixelWidth);

                var option = new CGImageThumbnailOptions()
                {
                    MaxPixelSize = maxPixelSize,
                    CreateThumbnailFromImageAlways = true,
                    ShouldCache = true
                };
                // Example: a 4000 x 3000 source with decodePixelWidth 800 gets MaxPixelSize 800,
                // so the thumbnail is 800 x 600. CreateThumbnailFromImageAlways makes ImageIO
                // build it from the full image instead of any embedded thumbnail.
                CGImage image = source.CreateThumbnail(0, option);
                // A zero-sized thumbnail is replaced by the full image only when the source is no
                // wider than the requested width. Wider sources give null instead of an unscaled
                // image.
                if (image.Width == 0 || image.Height == 0)
                {
                    if (properties.PixelWidth > decodePixelWidth)
                    {
                        return null;
                    }
                    image = source.CreateImage(0, new CGImageOptions() { ShouldCache = true, });
                }
                return new NSImage(image, new CoreGraphics.CGSize((float)image.Width, (float)image.Height));
            }
        }

        /// <summary>
        /// 縮小後の最大ピクセルサイズを計算します
        /// </summary>
        /// <param name="originWidth">元画像の横幅</param>
        /// <param name="originHeight">元画像の高さ</param>
        /// <param name="decodePixelWidth">縮小後の横幅</param>
        /// <returns>最大ピクセルサイズ</returns>
        private int CalcMaxPixelSize(int originWidth, int originHeight, int decodePixelWidth)
        {
            // Zero or negative dimensions give 0.
            if (originWidth <= 0 || originHeight <= 0)
            {
                return 0;
            }

            // 画像の横幅が縮小後の横幅より大きい時 画像の長辺 * 縮小後の横幅 / 画像の横幅を返す
            // それ以外の時 画像の長辺を返す
            int longestSide = Math.Max(originWidth, originHeight);
            // The scale factor comes from the width but is applied to the longest side. Example: a
            // 3000 x 4000 portrait with decodePixelWidth 800 gives 4000 * 800 / 3000 = 1066 after
            // truncation, so the width ends near 800. A 600 x 900 image with 800 is not reduced
            // and gives 900.
            return originWidth > decodePixelWidth ? (int)(longestSide * ((double)decodePixelWidth / (double)originWidth)) : longestSide;
        }

        /// <summary>
        /// 指定した画像の大きさを取得する
        /// </summary>
        /// <param name="filePath">指定するPath</param>
        /// <returns>幅、高さ</returns>
        public PixelSize GetImageSize(string filePath)
        {
            try
            {
                using (CGDataProvider dataProvider = new CGDataProvider(filePath))
                {
                    using (CGImageSource source = CGImageSource.FromDataProvider(dataProvider))
                    {
                        CGImageProperties properties = source.GetProperties(0);

                        // A missing property or dimension gives 0 for that side, and any
                        // exception, such as an unreadable path, gives 0 x 0.
                        return new PixelSize(properties?.PixelWidth ?? 0, properties?.PixelHeight ?? 0);
                    }
                }
            }
            catch
            {
                return new PixelSize(0, 0);
            }
        }

        /// <summary>
        /// 指定したバイト列の画像の大きさを取得する
        /// </summary>
        /// <param name="bytes">バイト列</param>
        /// <returns>幅、高さ</returns>
        public PixelSize GetImageSize(byte[] bytes)
        {
            try
            {
                using (CGDataProvider dataProvider = new CGDataProvider(bytes, 0, bytes.Length))
                using (CGImageSource source = CGImageSource.FromDataProvider(dataProvider))
                {
                    CGImageProperties properties = source.GetProperties(0);
                    // Same rules as the file overload: missing values become 0, and any exception,
                    // including one from null bytes, gives 0 x 0.
                    return new PixelSize(properties?.PixelWidth ?? 0, properties?.PixelHeight ?? 0);
                }
            }
            catch
            {
                return new PixelSize(0, 0);
            }
        }

        /// <summary>
        /// 画像の白黒を反転して同じ形式で上書き保存します (8ビットの色成分を反転し、アルファは残す)
        /// </summary>
        /// <param name="filePath">画像のPath</param>
        /// <returns>保存できたらtrue</returns>
        public bool InvertBlackAndWhite(string filePath)
        {
            try
            {
                using (CGImageSource source = CGImageSource.FromUrl(NSUrl.FromFilename(filePath)))
                using (CGImage image = source.CreateImage(0, new CGImageOptions()))
                {
                    byte[] pixels = image.DataProvider.CopyData().ToArray();
                    int bytesPerPixel = (int)image.BitsPerPixel / 8;
                    var alpha = image.AlphaInfo;
                    bool alphaFirst = alpha == CGImageAlphaInfo.First || alpha == CGImageAlphaInfo.PremultipliedFirst || alpha == CGImageAlphaInfo.NoneSkipFirst;
                    bool little = (image.BitmapInfo & CGBitmapFlags.ByteOrderMask) == CGBitmapFlags.ByteOrder32Little;
                    // alphaIndex is the byte within each pixel that holds alpha, or -1 when there
                    // is no alpha, so that every byte is inverted. Example: PremultipliedFirst
                    // big-endian (ARGB) gives 0, PremultipliedLast gives 3 for 4-byte pixels, and
                    // PremultipliedFirst little-endian, stored as BGRA, gives 3. NoneSkip layouts
                    // are treated the same way, so the unused byte is left as it is.
                    int alphaIndex = alpha == CGImageAlphaInfo.None ? -1 : (alphaFirst != little ? 0 : bytesPerPixel - 1);
                    for (int i = 0; i < pixels.Length; i++)
                    {
                        if (i % bytesPerPixel != alphaIndex)
                        {
                            // Each color byte becomes 255 minus its value; for example, 0 (black)
                            // becomes 255 (white).
                            pixels[i] = (byte)(255 - pixels[i]);
                        }
                    }
                    // The new image reuses every layout property of the source, so the edited
                    // buffer is read in the same format.
                    using (CGImage inverted = new CGImage((int)image.Width, (int)image.Height, (int)image.BitsPerComponent, (int)image.BitsPerPixel, (int)image.BytesPerRow,
                        image.ColorSpace, image.BitmapInfo, new CGDataProvider(pixels, 0, pixels.Length), null, image.ShouldInterpolate, image.RenderingIntent))
                    using (CGImageDestination destination = CGImageDestination.Create(NSUrl.FromFilename(filePath), source.TypeIdentifier, 1))
                    {
                        // Writes to the source path in the source's type identifier, so the
                        // original file is overwritten in its own format.
                        destination.AddImage(inverted, (NSDictionary)null);
                        // Close reports whether the file was written, and that becomes the return
                        // value; any exception before this point gives false.
                        return destination.Close();
                    }
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
