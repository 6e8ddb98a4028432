/*
 * Decodes image files or byte arrays into NSImage thumbnails whose width is at most a requested
 * pixel width, and reads pixel size and orientation from image files. Both public
 * CreateBitmapImage overloads pass a CGDataProvider factory to the private overload, which runs
 * the decode on a separate thread and waits for it. On that thread a CGImageSource reads the first
 * image's properties, CalcMaxPixelSize turns them into a longest-side limit, and ImageIO builds
 * the thumbnail, with a full decode as fallback for small images. Decode failures come back as
 * null and size lookups as 0 by 0.
 */
using System;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using ImageIO;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System.Threading;
using System.IO;

namespace Elravo.UI.Mac.Services
{
    public class BitmapService : IBitmapService
    {
        /// <summary>
        /// Returns null without decoding when no file exists at the path; otherwise the provider is
        /// opened inside the worker thread.
        /// </summary>
        public object CreateBitmapImage(string filePath,int decodePixelWidth)
        {
            var fi = new FileInfo(filePath);
            if (fi == null || !fi.Exists)
            {
                return null;
            }
            return CreateBitmapImage(() =>
            {
                return new CGDataProvider(filePath);
            }, decodePixelWidth);
        }

        /// <summary>
        /// A null array throws inside the worker thread, where it is caught, so the result is null.
        /// </summary>
        public object CreateBitmapImage(byte[] bytes,int decodePixelWidth)
        {
            return CreateBitmapImage(() =>
            {
                return new CGDataProvider(bytes, 0, bytes.Length);
            }, decodePixelWidth);
        }

        /// <summary>
        /// Only a width strictly greater than the height counts as horizontal; square images and
        /// unreadable files (0 by 0) are vertical.
        /// </summary>
        public Orientation GetOrientationFromFile(string filePath)
        {
            var imageSize = GetImageSize(filePath);
            if (imageSize.Width > imageSize.Height)
            {
                return Orientation.Horizontal;
            }
            return Orientation.Vertical;
        }

        /// <summary>
        /// Blocks the caller until the worker thread ends, and Join also makes the image assigned
        /// there visible here. Any exception from opening or decoding is caught on that thread and
        /// becomes null.
        /// </summary>
        private NSImage CreateBitmapImage(Func<CGDataProvider> dataProviderFunc,int decodePixelWidth)
        {
            NSImage image = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var dataProvider = dataProviderFunc.Invoke())
                    {
                        image = CreateThumbnailImage(dataProvider,decodePixelWidth);
                    }
                }
                catch (Exception)
                {
                    image = null;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            return image;
        }

        private NSImage CreateThumbnailImage(CGDataProvider dataProvider, int decodePixelWidth)
        {
            using (var source = CGImageSource.FromDataProvider(dataProvider))
            {
                var properties = source.GetProperties(0, null);
                // Without both pixel dimensions of the first image no scale can be computed, so
                // nothing is returned.
                if (properties?.PixelWidth == null || properties?.PixelHeight == null)
                {
                    return null;
                }

                var maxPixelSize = CalcMaxPixelSize((int)properties.PixelWidth.Value, (int)properties.PixelHeight.Value,decodePixelWidth);
                var options = new CGImageThumbnailOptions
                {
                    MaxPixelSize = maxPixelSize,
                    CreateThumbnailFromImageAlways = true,
                    ShouldCache = true
                };
                // CreateThumbnailFromImageAlways builds the thumbnail from the full image rather
                // than from any thumbnail embedded in the file.
                var thumbnail = source.CreateThumbnail(0, options);
                // An empty thumbnail is retried as a full-size decode only for images no wider
                // than the requested width, where no scaling was wanted anyway.
                if (thumbnail.Width == 0 || thumbnail.Height == 0)
                {
                    if (properties.PixelWidth > decodePixelWidth)
                    {
                        return null;
                    }
                    else
                    {
                        thumbnail = source.CreateImage(0, new CGImageOptions
                        {
                            ShouldCache = true
                        });
                    }
                }

                return new NSImage(thumbnail, new CGSize(thumbnail.Width, thumbnail.Height));
            }
        }

        /// <summary>
        /// Scales the longest side by requested/original width so the result's width matches the
        /// request: 3000 by 4000 with 800 gives 4000 * 800/3000 = 1066. Images no wider than
        /// requested keep their longest side, so 600 by 400 with 800 gives 600.
        /// </summary>
        private int CalcMaxPixelSize(int originWidth, int originHeight, int decodePixelWidth)
        {
            if (originWidth <= 0 || originHeight <= 0)
            {
                return 0;
            }

            int maxPixelSize = Math.Max(originWidth, originHeight);
            if (originWidth > decodePixelWidth)
            {
                return (int)(maxPixelSize * ((double)decodePixelWidth/(double)originWidth));
            }

            return maxPixelSize;
        }
        
        /// <summary>
        /// Reads the first image's dimensions from its properties; a missing property gives 0, and
        /// any exception, such as a missing file, gives 0 by 0.
        /// </summary>
        public PixelSize GetImageSize(string filePath)
        {
            try
            {
                using (var dataProvider = new CGDataProvider(filePath))
                {
                    using (var source = CGImageSource.FromDataProvider(dataProvider))
                    {
                        var properties = source.GetProperties(0, null);
                        var width = properties?.PixelWidth ?? 0;
                        var height = properties?.PixelHeight ?? 0;
                        return new PixelSize(width, height);
                    }
                }
            }
            catch
            {
                return new PixelSize(0, 0);
            }
        }
    }
}
