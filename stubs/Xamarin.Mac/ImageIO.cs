// Stands in for Xamarin.Mac's ImageIO (image sources and destinations): decoding and encoding are handed to SixLabors.ImageSharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.Formats.Tiff;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace ImageIO
{
    public class CGImageOptions
    {
        public bool ShouldCache { get; set; }
        public bool ShouldAllowFloat { get; set; }
    }

    public class CGImageThumbnailOptions : CGImageOptions
    {
        public int? MaxPixelSize { get; set; }
        public bool CreateThumbnailFromImageAlways { get; set; }
        public bool CreateThumbnailFromImageIfAbsent { get; set; }
        public bool CreateThumbnailWithTransform { get; set; }
    }

    public class CGImageProperties
    {
        public static NSString DPIWidth { get; } = new NSString("DPIWidth");
        public static NSString DPIHeight { get; } = new NSString("DPIHeight");
        public static NSString TIFFCompression { get; } = new NSString("Compression");

        public int? PixelWidth { get; set; }
        public int? PixelHeight { get; set; }
        public double? DPIWidthF { get; set; }
        public double? DPIHeightF { get; set; }
    }

    public class CGImagePropertiesTiff
    {
        public NSMutableDictionary Dictionary { get; } = new NSMutableDictionary();
    }

    public class CGImagePropertiesJfif
    {
        public NSMutableDictionary Dictionary { get; } = new NSMutableDictionary();
        public bool? IsProgressive { get; set; }
        public int? XDensity { get; set; }
        public int? YDensity { get; set; }
    }

    public class CGImagePropertiesPng
    {
        public NSMutableDictionary Dictionary { get; } = new NSMutableDictionary();
        public bool? Interlaced { get; set; }
        public int? XPixelsPerMeter { get; set; }
        public int? YPixelsPerMeter { get; set; }
    }

    public class CGImageDestinationOptions
    {
        public NSMutableDictionary Dictionary { get; } = new NSMutableDictionary();
        public float? LossyCompressionQuality { get; set; }
        public CGColor DestinationBackgroundColor { get; set; }
        public CGImagePropertiesTiff TiffDictionary { get; set; }
        public CGImagePropertiesJfif JfifDictionary { get; set; }
        public CGImagePropertiesPng PngDictionary { get; set; }
    }

    /// <summary>Images read from encoded bytes (JPEG, PNG, BMP, TIFF, GIF; each frame an image).</summary>
    public class CGImageSource : INativeObject, IDisposable
    {
        readonly byte[] bytes;
        Image<Rgba32> decoded;

        CGImageSource(byte[] bytes) { this.bytes = bytes; }

        public static CGImageSource FromDataProvider(CGDataProvider provider, CGImageOptions options = null) =>
            provider == null ? null : new CGImageSource(provider.Bytes);
        public static CGImageSource FromData(NSData data, CGImageOptions options = null) => data == null ? null : new CGImageSource(data.ToArray());
        public static CGImageSource FromUrl(NSUrl url, CGImageOptions options = null) =>
            url?.Path == null || !File.Exists(url.Path) ? null : new CGImageSource(File.ReadAllBytes(url.Path));

        /// <summary>
        /// Always the zero handle, unlike Xamarin.Mac, where Handle points at the native image
        /// source.
        /// </summary>
        public NativeHandle Handle => NativeHandle.Zero;

        public nint ImageCount => Decoded()?.Frames.Count ?? 0;

        /// <summary>The uniform type identifier of the image's format, or null when the bytes are no image this stand-in reads.</summary>
        public string TypeIdentifier
        {
            get
            {
                // GIF data decodes in Decoded, yet it gets null here, whereas ImageIO answers
                // com.compuserve.gif for it.
                switch (Image.DetectFormat(bytes)?.Name)
                {
                    case "JPEG": return "public.jpeg";
                    case "PNG": return "public.png";
                    case "BMP": return "com.microsoft.bmp";
                    case "TIFF": return "public.tiff";
                    default: return null;
                }
            }
        }

        /// <summary>The pixel size and resolution of an image, or null when the bytes are no image.</summary>
        public CGImageProperties GetProperties(int index, CGImageOptions options = null)
        {
            IImageInfo info;
            try { info = Image.Identify(bytes); }
            catch (Exception) { return null; }
            if (info == null || index >= ImageCount) return null;
            // Only size and resolution are filled, and they describe the whole file whatever the
            // index, whereas ImageIO reports each frame's own properties with many more keys.
            return new CGImageProperties
            {
                PixelWidth = info.Width,
                PixelHeight = info.Height,
                DPIWidthF = info.Metadata.HorizontalResolution,
                DPIHeightF = info.Metadata.VerticalResolution,
            };
        }

        public CGImage CreateImage(int index, CGImageOptions options)
        {
            var image = Decoded();
            if (image == null || index < 0 || index >= image.Frames.Count) return null;
            using (var frame = image.Frames.CloneFrame(index)) return ToCGImage(frame);
        }

        /// <summary>The image scaled so that its longer side is at most MaxPixelSize.</summary>
        public CGImage CreateThumbnail(int index, CGImageThumbnailOptions options)
        {
            var image = Decoded();
            if (image == null || index < 0 || index >= image.Frames.Count) return null;
            using (var frame = image.Frames.CloneFrame(index))
            {
                // The CreateThumbnail flags and the transform option are ignored and the decoded
                // frame is always used, whereas ImageIO may take an embedded thumbnail, or give
                // null, depending on those flags.
                var max = options?.MaxPixelSize;
                if (max.HasValue && Math.Max(frame.Width, frame.Height) > max.Value)
                {
                    frame.Mutate(x => x.Resize(new ResizeOptions { Size = new Size(max.Value, max.Value), Mode = ResizeMode.Max }));
                }
                return ToCGImage(frame);
            }
        }

        Image<Rgba32> Decoded()
        {
            if (decoded == null)
            {
                try { decoded = Image.Load<Rgba32>(bytes); }
                catch (Exception) { return null; }
            }
            return decoded;
        }

        static CGImage ToCGImage(Image<Rgba32> image)
        {
            var pixels = new byte[image.Width * image.Height * 4];
            image.CopyPixelDataTo(pixels);
            return new CGImage(image.Width, image.Height, 8, 32, image.Width * 4, CGColorSpace.CreateSrgb(),
                CGBitmapFlags.Last | CGBitmapFlags.ByteOrder32Big, new CGDataProvider(pixels, 0, pixels.Length), null, true, CGColorRenderingIntent.Default);
        }

        public void Dispose() => decoded?.Dispose();
    }

    /// <summary>Encodes the images added to it (as the type names them) when closed, into the data or file given.</summary>
    public class CGImageDestination : INativeObject, IDisposable
    {
        readonly NSMutableData data;
        readonly string path;
        readonly string type;
        readonly List<(CGImage image, CGImageDestinationOptions options)> images = new List<(CGImage, CGImageDestinationOptions)>();

        CGImageDestination(NSMutableData data, string path, string type)
        {
            this.data = data;
            this.path = path;
            this.type = type;
        }

        /// <summary>
        /// imageCount and options are ignored, and an unknown type still yields a destination that
        /// fails only in Close, whereas ImageIO returns null for a type it cannot write.
        /// </summary>
        public static CGImageDestination Create(NSMutableData data, string typeIdentifier, int imageCount, CGImageDestinationOptions options = null) =>
            new CGImageDestination(data, null, typeIdentifier);
        public static CGImageDestination Create(NSUrl url, string typeIdentifier, int imageCount) =>
            new CGImageDestination(null, url.Path, typeIdentifier);

        public NativeHandle Handle => NativeHandle.Zero;

        public void AddImage(CGImage image, CGImageDestinationOptions properties = null) => images.Add((image, properties));
        /// <summary>
        /// The dictionary is dropped, so its properties never reach the output as they would
        /// through ImageIO.
        /// </summary>
        public void AddImage(CGImage image, NSDictionary properties) => images.Add((image, null));

        public bool Close()
        {
            if (images.Count == 0) return false;
            // Only the first added image is encoded, while ImageIO writes every image added, such
            // as several pages in one TIFF.
            var (cgImage, options) = images[0];
            using (var image = FromCGImage(cgImage))
            using (var stream = new MemoryStream())
            {
                if (image == null) return false;
                // Only the DPI keys of the top-level Dictionary are read, and the per-format
                // dictionaries and background colour are ignored, unlike ImageIO.
                var dpiX = (options?.Dictionary[CGImageProperties.DPIWidth] as NSNumber)?.DoubleValue;
                var dpiY = (options?.Dictionary[CGImageProperties.DPIHeight] as NSNumber)?.DoubleValue;
                if (dpiX.HasValue) image.Metadata.HorizontalResolution = dpiX.Value;
                if (dpiY.HasValue) image.Metadata.VerticalResolution = dpiY.Value;
                image.Save(stream, Encoder(options));
                if (path != null) File.WriteAllBytes(path, stream.ToArray());
                else data.AppendData(NSData.FromArray(stream.ToArray()));
            }
            return true;
        }

        IImageEncoder Encoder(CGImageDestinationOptions options)
        {
            switch (type)
            {
                case "public.jpeg":
                    var quality = options?.LossyCompressionQuality;
                    return new JpegEncoder { Quality = quality.HasValue ? (int)Math.Round(quality.Value * 100) : 75 };
                case "public.png": return new PngEncoder();
                case "com.microsoft.bmp": return new BmpEncoder();
                case "public.tiff": return new TiffEncoder();
                default: throw new NotSupportedException(type);
            }
        }

        /// <summary>The image's 32-bit pixels in the order its bitmap flags give (alpha first or last, big or little endian).</summary>
        static Image<Rgba32> FromCGImage(CGImage cgImage)
        {
            var bytes = cgImage?.DataProvider?.Bytes;
            // A bitmap that is not 32 bits per pixel gives null, so Close returns false, while
            // ImageIO converts other bitmap layouts.
            if (bytes == null || cgImage.BitsPerPixel != 32) return null;
            int width = (int)cgImage.Width, height = (int)cgImage.Height, stride = (int)cgImage.BytesPerRow;
            var alpha = cgImage.BitmapInfo & CGBitmapFlags.AlphaInfoMask;
            bool alphaFirst = alpha == CGBitmapFlags.First || alpha == CGBitmapFlags.PremultipliedFirst || alpha == CGBitmapFlags.NoneSkipFirst;
            bool little = (cgImage.BitmapInfo & CGBitmapFlags.ByteOrderMask) == CGBitmapFlags.ByteOrder32Little;
            bool noAlpha = alpha == CGBitmapFlags.NoneSkipFirst || alpha == CGBitmapFlags.NoneSkipLast || alpha == CGBitmapFlags.None;
            var image = new Image<Rgba32>(width, height);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int o = y * stride + x * 4;
                    if (o + 3 >= bytes.Length) continue;
                    byte b0 = bytes[o], b1 = bytes[o + 1], b2 = bytes[o + 2], b3 = bytes[o + 3];
                    if (little) (b0, b1, b2, b3) = (b3, b2, b1, b0);
                    image[x, y] = alphaFirst ? new Rgba32(b1, b2, b3, noAlpha ? (byte)255 : b0) : new Rgba32(b0, b1, b2, noAlpha ? (byte)255 : b3);
                }
            }
            return image;
        }

        public void Dispose() { }
    }
}
