// Stand-in for WPF's System.Windows.Media.Imaging bitmaps and encoders (PresentationCore), as the kit's scan-save code calls them; the files are written by SixLabors.ImageSharp.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.Formats.Tiff;
using SixLabors.ImageSharp.PixelFormats;

namespace System.Windows.Media.Imaging
{
    /// <summary>
    /// Pixels held as 24-bit RGB rows, whatever the source format.
    /// </summary>
    public class BitmapSource
    {
        internal Image<Rgb24> Image { get; }
        internal PixelFormat Format { get; }

        protected BitmapSource(BitmapSource source)
        {
            Image = source.Image.Clone();
            Format = source.Format;
        }

        private BitmapSource(Image<Rgb24> image, PixelFormat format)
        {
            Image = image;
            Format = format;
        }

        public int PixelWidth => Image.Width;
        public int PixelHeight => Image.Height;

        /// <summary>
        /// Copies bufferSize bytes of rows of stride bytes from buffer (Rgb24, Gray8 or BlackWhite).
        /// </summary>
        public static BitmapSource Create(int pixelWidth, int pixelHeight, double dpiX, double dpiY, PixelFormat pixelFormat, BitmapPalette palette, IntPtr buffer, int bufferSize, int stride)
        {
            var data = new byte[bufferSize];
            Marshal.Copy(buffer, data, 0, bufferSize);
            var image = new Image<Rgb24>(pixelWidth, pixelHeight);
            image.Metadata.HorizontalResolution = dpiX;
            image.Metadata.VerticalResolution = dpiY;
            image.Metadata.ResolutionUnits = SixLabors.ImageSharp.Metadata.PixelResolutionUnit.PixelsPerInch;
            // Rows that do not fit in bufferSize are skipped and stay black in this stub, whereas
            // WPF rejects a buffer too small for the image with an ArgumentException.
            for (int y = 0; y < pixelHeight && (y + 1) * stride <= bufferSize; y++)
            {
                int row = y * stride;
                for (int x = 0; x < pixelWidth; x++)
                {
                    byte r, g, b;
                    // Only Rgb24 and Gray8 are read by their own layout here; any other format is
                    // read as one bit per pixel and the palette is ignored, unlike WPF, which
                    // reads each format by its layout and uses the palette for indexed ones.
                    if (pixelFormat == PixelFormats.Rgb24)
                    {
                        r = data[row + x * 3];
                        g = data[row + x * 3 + 1];
                        b = data[row + x * 3 + 2];
                    }
                    else if (pixelFormat == PixelFormats.Gray8)
                    {
                        r = g = b = data[row + x];
                    }
                    else
                    {
                        r = g = b = (data[row + x / 8] & (0x80 >> (x % 8))) != 0 ? (byte)255 : (byte)0;
                    }
                    image[x, y] = new Rgb24(r, g, b);
                }
            }
            // The pixels are always kept as 24-bit RGB, so the PNG, JPEG and BMP encoders write
            // colour even for Gray8 or BlackWhite input, where WPF keeps the source format.
            return new BitmapSource(image, pixelFormat);
        }

        /// <summary>
        /// Copies the rows of stride bytes from the pixel array.
        /// </summary>
        public static BitmapSource Create(int pixelWidth, int pixelHeight, double dpiX, double dpiY, PixelFormat pixelFormat, BitmapPalette palette, Array pixels, int stride)
        {
            var handle = GCHandle.Alloc(pixels, GCHandleType.Pinned);
            try
            {
                return Create(pixelWidth, pixelHeight, dpiX, dpiY, pixelFormat, palette, handle.AddrOfPinnedObject(), Buffer.ByteLength(pixels), stride);
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// Does nothing in this stub; in WPF, Freeze makes the bitmap unmodifiable and usable from
        /// other threads.
        /// </summary>
        public void Freeze()
        {
        }

        /// <summary>Decodes an image stream (any format ImageSharp reads).</summary>
        internal static BitmapSource Load(Stream stream) => new BitmapSource(SixLabors.ImageSharp.Image.Load<Rgb24>(stream), PixelFormats.Rgb24);
    }

    [Flags]
    public enum BitmapCreateOptions
    {
        None = 0,
        PreservePixelFormat = 1,
        DelayCreation = 2,
        IgnoreColorProfile = 4,
        IgnoreImageCache = 8,
    }

    public enum BitmapCacheOption
    {
        Default,
        OnDemand,
        OnLoad,
        None,
    }

    /// <summary>A bitmap turned by a rotation in quarter turns.</summary>
    public class TransformedBitmap : BitmapSource
    {
        public TransformedBitmap(BitmapSource source, Transform newTransform) : base(source)
        {
            // Only a RotateTransform is applied; any other transform, such as a scale, leaves the
            // copy unchanged here, while WPF applies it.
            if (newTransform is RotateTransform rotate && rotate.Angle % 360 != 0)
            {
                SixLabors.ImageSharp.Processing.ProcessingExtensions.Mutate(Image, x => SixLabors.ImageSharp.Processing.RotateExtensions.Rotate(x, (float)rotate.Angle));
            }
        }
    }

    public class BitmapDecoder
    {
        private BitmapDecoder(BitmapFrame frame)
        {
            Frames = new ReadOnlyCollection<BitmapFrame>(new[] { frame });
        }

        public ReadOnlyCollection<BitmapFrame> Frames { get; }

        public static BitmapDecoder Create(Stream bitmapStream, BitmapCreateOptions createOptions, BitmapCacheOption cacheOption)
        {
            // The options are ignored and only one frame is decoded, whereas WPF gives one frame
            // for each page of a multi-page file such as a TIFF.
            return new BitmapDecoder(BitmapFrame.Create(bitmapStream, createOptions, cacheOption));
        }
    }

    public class WriteableBitmap : BitmapSource
    {
        public WriteableBitmap(BitmapSource source) : base(source)
        {
        }
    }

    public class BitmapMetadata
    {
        private readonly Dictionary<string, object> _queries = new Dictionary<string, object>();

        public BitmapMetadata(string containerFormat)
        {
            Format = containerFormat;
        }

        public string Format { get; }

        /// <summary>
        /// Queries are only stored and no encoder here writes them, unlike WPF, which saves them
        /// into the file.
        /// </summary>
        public void SetQuery(string query, object value)
        {
            _queries[query] = value;
        }

        /// <summary>The value set for the query, or null.</summary>
        public object GetQuery(string query)
        {
            return _queries.TryGetValue(query, out var value) ? value : null;
        }
    }

    public class BitmapFrame : BitmapSource
    {
        private BitmapFrame(BitmapSource source, BitmapMetadata metadata, ReadOnlyCollection<ColorContext> colorContexts) : base(source)
        {
            Metadata = metadata;
            ColorContexts = colorContexts;
        }

        public BitmapMetadata Metadata { get; }

        public ReadOnlyCollection<ColorContext> ColorContexts { get; }

        public static BitmapFrame Create(BitmapSource source, BitmapSource thumbnail, BitmapMetadata metadata, ReadOnlyCollection<ColorContext> colorContexts)
        {
            return new BitmapFrame(source, metadata, colorContexts);
        }

        public static BitmapFrame Create(BitmapSource source)
        {
            return new BitmapFrame(source, null, null);
        }

        public static BitmapFrame Create(Stream bitmapStream)
        {
            return Create(bitmapStream, BitmapCreateOptions.None, BitmapCacheOption.Default);
        }

        public static BitmapFrame Create(Stream bitmapStream, BitmapCreateOptions createOptions, BitmapCacheOption cacheOption)
        {
            return new BitmapFrame(Load(bitmapStream), new BitmapMetadata(string.Empty), null);
        }
    }

    /// <summary>
    /// Writes the first frame (these formats hold one page here).
    /// </summary>
    public abstract class BitmapEncoder
    {
        public IList<BitmapFrame> Frames { get; } = new List<BitmapFrame>();

        internal abstract IImageEncoder CreateEncoder(BitmapFrame frame);

        public void Save(Stream stream)
        {
            if (Frames.Count == 0)
            {
                throw new InvalidOperationException("No frame to encode.");
            }
            // WPF's TiffBitmapEncoder writes every frame as a page; here any later frames are
            // dropped.
            var frame = Frames[0];
            var profile = frame.ColorContexts != null && frame.ColorContexts.Count > 0 ? frame.ColorContexts[0].Profile : null;
            if (profile != null)
            {
                frame.Image.Metadata.IccProfile = new SixLabors.ImageSharp.Metadata.Profiles.Icc.IccProfile(profile);
            }
            frame.Image.Save(stream, CreateEncoder(frame));
        }
    }

    public sealed class JpegBitmapEncoder : BitmapEncoder
    {
        /// <summary>
        /// WPF rejects a quality outside 1 to 100; this stub passes any value on to ImageSharp.
        /// </summary>
        public int QualityLevel { get; set; } = 75;

        internal override IImageEncoder CreateEncoder(BitmapFrame frame) => new JpegEncoder() { Quality = QualityLevel };
    }

    public sealed class PngBitmapEncoder : BitmapEncoder
    {
        internal override IImageEncoder CreateEncoder(BitmapFrame frame) => new PngEncoder();
    }

    public sealed class BmpBitmapEncoder : BitmapEncoder
    {
        internal override IImageEncoder CreateEncoder(BitmapFrame frame) => new BmpEncoder();
    }

    public enum TiffCompressOption
    {
        Default,
        None,
        Ccitt3,
        Ccitt4,
        Lzw,
        Rle,
        Zip,
    }

    public sealed class TiffBitmapEncoder : BitmapEncoder
    {
        public TiffCompressOption Compression { get; set; }

        internal override IImageEncoder CreateEncoder(BitmapFrame frame)
        {
            var encoder = new TiffEncoder();
            // Rle sets nothing here, so ImageSharp's own default applies, while WPF writes
            // run-length compression.
            switch (Compression)
            {
                case TiffCompressOption.Ccitt3:
                    encoder.BitsPerPixel = TiffBitsPerPixel.Bit1;
                    encoder.Compression = SixLabors.ImageSharp.Formats.Tiff.Constants.TiffCompression.CcittGroup3Fax;
                    break;
                case TiffCompressOption.Ccitt4:
                    encoder.BitsPerPixel = TiffBitsPerPixel.Bit1;
                    encoder.Compression = SixLabors.ImageSharp.Formats.Tiff.Constants.TiffCompression.CcittGroup4Fax;
                    break;
                case TiffCompressOption.Lzw:
                    encoder.Compression = SixLabors.ImageSharp.Formats.Tiff.Constants.TiffCompression.Lzw;
                    break;
                case TiffCompressOption.Zip:
                    encoder.Compression = SixLabors.ImageSharp.Formats.Tiff.Constants.TiffCompression.Deflate;
                    break;
            }
            return encoder;
        }
    }
}
