// Stand-in for Aspose.Imaging (licensed library): images are read and written by SixLabors.ImageSharp; the licence always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Imaging.FileFormats.Jpeg;
using Aspose.Imaging.FileFormats.Tiff;
using Aspose.Imaging.FileFormats.Tiff.Enums;
using Aspose.Imaging.ImageOptions;
using SixLabors.ImageSharp.Formats.Tiff;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using Sharp = SixLabors.ImageSharp;

namespace Aspose.Imaging
{
    /// <summary>
    /// No licence can be had for this build: every licence is refused.
    /// </summary>
    public class License
    {
        /// <summary>
        /// This stub always throws, whatever the stream holds, unlike Aspose.Imaging, which applies
        /// a valid licence and throws only for an invalid one.
        /// </summary>
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("The Aspose licence is not available in this build.");
        }

        /// <summary>
        /// This stub throws here too, for any licence name, unlike Aspose.Imaging, which loads the
        /// named licence when it exists and is valid.
        /// </summary>
        public void SetLicense(string licenseName)
        {
            throw new InvalidOperationException("The Aspose licence is not available in this build.");
        }
    }

    public struct Color
    {
        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public Color(byte a, byte r, byte g, byte b)
        {
            A = a; R = r; G = g; B = b;
        }

        public static Color FromArgb(int a, int r, int g, int b) => new Color((byte)a, (byte)r, (byte)g, (byte)b);

        public static Color White => new Color(255, 255, 255, 255);
        public static Color Black => new Color(255, 0, 0, 0);
        public static Color Transparent => new Color(0, 0, 0, 0);

        internal Rgba32 ToRgba32() => new Rgba32(R, G, B, A);
    }

    public enum ResizeType
    {
        None,
        LeftTopToLeftTop,
        RightTopToRightTop,
        RightBottomToRightBottom,
        LeftBottomToLeftBottom,
        CenterToCenter,
        NearestNeighbourResample,
        BilinearResample,
    }

    public enum ResolutionUnit
    {
        None,
        Inch,
        Cm,
    }

    public enum RotateFlipType
    {
        RotateNoneFlipNone,
        Rotate90FlipNone,
        Rotate180FlipNone,
        Rotate270FlipNone,
        RotateNoneFlipX,
        Rotate90FlipX,
        Rotate180FlipX,
        Rotate270FlipX,
    }

    public class ResolutionSetting
    {
        public double HorizontalResolution { get; set; }
        public double VerticalResolution { get; set; }

        public ResolutionSetting()
        {
        }

        public ResolutionSetting(double horizontalResolution, double verticalResolution)
        {
            HorizontalResolution = horizontalResolution;
            VerticalResolution = verticalResolution;
        }
    }

    public abstract class ImageOptionsBase
    {
        public ResolutionSetting ResolutionSettings { get; set; }

        internal abstract void Write(IList<Sharp.Image<Rgba32>> frames, Stream output);
    }

    /// <summary>
    /// An image file; a TIFF is a TiffImage with one frame per page.
    /// </summary>
    public abstract class Image : IDisposable
    {
        internal List<Sharp.Image<Rgba32>> Pages = new List<Sharp.Image<Rgba32>>();

        public int Width => Pages[0].Width;

        public int Height => Pages[0].Height;

        public Color BackgroundColor { get; set; } = Color.Black;

        public static Image Load(string filePath)
        {
            using (var stream = File.OpenRead(filePath))
            {
                return Load(stream);
            }
        }

        /// <summary>
        /// Only formats that ImageSharp decodes can be loaded in this stub, and every image becomes
        /// 32-bit RGBA. Aspose.Imaging reads many formats that ImageSharp does not.
        /// </summary>
        public static Image Load(Stream stream)
        {
            var format = Sharp.Image.DetectFormat(stream);
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }

            var image = Sharp.Image.Load<Rgba32>(stream);
            if (format is TiffFormat)
            {
                return new TiffImage(image);
            }

            if (format is Sharp.Formats.Jpeg.JpegFormat)
            {
                return new JpegImage(image);
            }

            return new RasterImage(image);
        }

        /// <summary>
        /// Changes the size of every page. LeftTopToLeftTop (and the other corner/centre types) change the canvas and keep the
        /// content at that place, filling new area with BackgroundColor; the resample types scale the content.
        /// </summary>
        public void Resize(int newWidth, int newHeight, ResizeType resizeType)
        {
            foreach (var page in Pages)
            {
                switch (resizeType)
                {
                    case ResizeType.NearestNeighbourResample:
                        page.Mutate(x => x.Resize(newWidth, newHeight, KnownResamplers.NearestNeighbor));
                        break;
                    case ResizeType.BilinearResample:
                    case ResizeType.None:
                        page.Mutate(x => x.Resize(newWidth, newHeight, KnownResamplers.Triangle));
                        break;
                    default:
                        var anchor = resizeType == ResizeType.RightTopToRightTop ? AnchorPositionMode.TopRight
                            : resizeType == ResizeType.RightBottomToRightBottom ? AnchorPositionMode.BottomRight
                            : resizeType == ResizeType.LeftBottomToLeftBottom ? AnchorPositionMode.BottomLeft
                            : resizeType == ResizeType.CenterToCenter ? AnchorPositionMode.Center
                            : AnchorPositionMode.TopLeft;
                        var fill = BackgroundColor.ToRgba32();
                        page.Mutate(x => x.Resize(new ResizeOptions { Size = new Sharp.Size(newWidth, newHeight), Mode = ResizeMode.Manual, TargetRectangle = Place(page.Width, page.Height, newWidth, newHeight, anchor), Sampler = KnownResamplers.NearestNeighbor, PadColor = fill }).BackgroundColor(fill));
                        break;
                }
            }
        }

        private static Sharp.Rectangle Place(int w, int h, int newW, int newH, AnchorPositionMode anchor)
        {
            int x = anchor == AnchorPositionMode.TopRight || anchor == AnchorPositionMode.BottomRight ? newW - w : anchor == AnchorPositionMode.Center ? (newW - w) / 2 : 0;
            int y = anchor == AnchorPositionMode.BottomLeft || anchor == AnchorPositionMode.BottomRight ? newH - h : anchor == AnchorPositionMode.Center ? (newH - h) / 2 : 0;
            return new Sharp.Rectangle(x, y, w, h);
        }

        public void RotateFlip(RotateFlipType rotateFlipType)
        {
            int type = (int)rotateFlipType;
            var rotate = (RotateMode)(new[] { 0, 90, 180, 270 }[type % 4]);
            var flip = type >= 4 ? FlipMode.Horizontal : FlipMode.None;
            foreach (var page in Pages)
            {
                page.Mutate(x => x.RotateFlip(rotate, flip));
            }
        }

        /// <summary>
        /// In this stub, an image that is not loaded as a JPEG or a TIFF is saved as PNG whatever
        /// its source format, while Aspose.Imaging saves a loaded image in its own format.
        /// </summary>
        public void Save(string filePath)
        {
            Save(filePath, DefaultOptions());
        }

        public void Save(string filePath, ImageOptionsBase options)
        {
            using (var stream = File.Create(filePath))
            {
                Save(stream, options);
            }
        }

        public void Save(Stream stream, ImageOptionsBase options)
        {
            (options ?? DefaultOptions()).Write(Pages, stream);
        }

        protected virtual ImageOptionsBase DefaultOptions() => new PngOptions();

        public void Dispose()
        {
            foreach (var page in Pages)
            {
                page.Dispose();
            }

            Pages.Clear();
        }
    }

    public class RasterImage : Image
    {
        internal RasterImage(Sharp.Image<Rgba32> image)
        {
            Pages.Add(image);
        }

        internal RasterImage(IEnumerable<Sharp.Image<Rgba32>> pages)
        {
            Pages.AddRange(pages);
        }

        public double HorizontalResolution => Pages[0].Metadata.HorizontalResolution;

        public double VerticalResolution => Pages[0].Metadata.VerticalResolution;
    }
}

namespace Aspose.Imaging.ImageOptions
{
    public class PngOptions : ImageOptionsBase
    {
        internal override void Write(IList<Sharp.Image<Rgba32>> frames, Stream output)
        {
            frames[0].Save(output, new Sharp.Formats.Png.PngEncoder());
        }
    }

    public class BmpOptions : ImageOptionsBase
    {
        internal override void Write(IList<Sharp.Image<Rgba32>> frames, Stream output)
        {
            frames[0].Save(output, new Sharp.Formats.Bmp.BmpEncoder());
        }
    }

    public class JpegOptions : ImageOptionsBase
    {
        public int Quality { get; set; } = 75;
        public Aspose.Imaging.Exif.JpegExifData ExifData { get; set; }
        public ResolutionUnit ResolutionUnit { get; set; }
        /// <summary>
        /// Only Grayscale is honoured in this stub: Cmyk, Ycck and Rgb are all encoded as YCbCr
        /// 4:2:0, unlike Aspose.Imaging, which writes those colour models as asked.
        /// </summary>
        public JpegCompressionColorMode ColorType { get; set; } = JpegCompressionColorMode.YCbCr;

        /// <summary>
        /// A little-endian TIFF directory holding the tags as BYTE values, the form an Exif block takes.
        /// </summary>
        private static byte[] ExifBlock(FileFormats.Tiff.TiffDataType[] tags)
        {
            var items = tags.Select(t => (t.TagId, Data: t.Value as byte[] ?? new byte[0])).OrderBy(t => t.TagId).ToList();
            var block = new List<byte> { (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0 };
            int dataAt = 8 + 2 + (items.Count * 12) + 4;
            var data = new List<byte>();
            block.AddRange(BitConverter.GetBytes((ushort)items.Count));
            foreach (var item in items)
            {
                block.AddRange(BitConverter.GetBytes(item.TagId));
                block.AddRange(BitConverter.GetBytes((ushort)1));
                block.AddRange(BitConverter.GetBytes((uint)item.Data.Length));
                if (item.Data.Length <= 4)
                {
                    block.AddRange(item.Data.Concat(new byte[4 - item.Data.Length]));
                }
                else
                {
                    block.AddRange(BitConverter.GetBytes((uint)(dataAt + data.Count)));
                    data.AddRange(item.Data);
                    if (data.Count % 2 == 1)
                    {
                        data.Add(0);
                    }
                }
            }

            block.AddRange(new byte[4]);
            block.AddRange(data);
            return block.ToArray();
        }

        internal override void Write(IList<Sharp.Image<Rgba32>> frames, Stream output)
        {
            using (var page = frames[0].Clone())
            {
                if (ResolutionSettings != null)
                {
                    page.Metadata.HorizontalResolution = ResolutionSettings.HorizontalResolution;
                    page.Metadata.VerticalResolution = ResolutionSettings.VerticalResolution;
                    page.Metadata.ResolutionUnits = ResolutionUnit == ResolutionUnit.Cm ? Sharp.Metadata.PixelResolutionUnit.PixelsPerCentimeter : Sharp.Metadata.PixelResolutionUnit.PixelsPerInch;
                }

                page.Metadata.ExifProfile = null;
                var jpeg = new MemoryStream();
                page.Save(jpeg, new Sharp.Formats.Jpeg.JpegEncoder
                {
                    Quality = Quality,
                    ColorType = ColorType == JpegCompressionColorMode.Grayscale ? Sharp.Formats.Jpeg.JpegColorType.Luminance : Sharp.Formats.Jpeg.JpegColorType.YCbCrRatio420,
                });
                var bytes = jpeg.ToArray();
                if (ExifData?.ExifTags != null && ExifData.ExifTags.Length > 0)
                {
                    // an APP1 "Exif" segment right after the start-of-image marker
                    var exif = Encoding.ASCII.GetBytes("Exif\0\0").Concat(ExifBlock(ExifData.ExifTags)).ToArray();
                    int length = exif.Length + 2;
                    output.Write(bytes, 0, 2);
                    output.Write(new byte[] { 0xFF, 0xE1, (byte)(length >> 8), (byte)length }, 0, 4);
                    output.Write(exif, 0, exif.Length);
                    output.Write(bytes, 2, bytes.Length - 2);
                }
                else
                {
                    output.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }

    /// <summary>
    /// How a TIFF is written: compression, bits per sample and resolution of every frame.
    /// </summary>
    public class TiffOptions : ImageOptionsBase
    {
        private readonly List<TiffDataType> _tags = new List<TiffDataType>();

        public TiffOptions()
        {
        }

        public TiffOptions(TiffExpectedFormat expectedFormat)
        {
            switch (expectedFormat)
            {
                case TiffExpectedFormat.TiffCcittFax3:
                    Compression = TiffCompressions.CcittFax3;
                    BitsPerSample = new ushort[] { 1 };
                    break;
                case TiffExpectedFormat.TiffCcittFax4:
                    Compression = TiffCompressions.CcittFax4;
                    BitsPerSample = new ushort[] { 1 };
                    break;
                case TiffExpectedFormat.TiffLzwRgb:
                    Compression = TiffCompressions.Lzw;
                    break;
                case TiffExpectedFormat.TiffDeflateRgb:
                    Compression = TiffCompressions.AdobeDeflate;
                    break;
            }
        }

        public TiffCompressions Compression { get; set; } = TiffCompressions.None;
        public ushort[] BitsPerSample { get; set; } = { 8, 8, 8 };
        public TiffPhotometrics Photometric { get; set; } = TiffPhotometrics.Rgb;
        /// <summary>
        /// This stub never reads RowsPerStrip, so the strip layout is left to ImageSharp, while
        /// Aspose.Imaging lays out strips with this value.
        /// </summary>
        public uint RowsPerStrip { get; set; }
        public MemoryStream IccProfile { get; set; }

        /// <summary>
        /// Only tags whose Value is a byte array reach the file here, and they are written as BYTE
        /// entries (see AddTags). Other tags are dropped, while Aspose.Imaging writes tags of every
        /// data type.
        /// </summary>
        public void AddTag(TiffDataType tag)
        {
            _tags.Add(tag);
        }

        internal TiffEncoder Encoder()
        {
            bool bilevel = BitsPerSample != null && BitsPerSample.Length == 1 && BitsPerSample[0] == 1;
            var encoder = new TiffEncoder();
            switch (Compression)
            {
                case TiffCompressions.CcittFax3:
                    encoder.Compression = Sharp.Formats.Tiff.Constants.TiffCompression.CcittGroup3Fax;
                    bilevel = true;
                    break;
                case TiffCompressions.CcittFax4:
                    encoder.Compression = Sharp.Formats.Tiff.Constants.TiffCompression.CcittGroup4Fax;
                    bilevel = true;
                    break;
                case TiffCompressions.Lzw:
                    encoder.Compression = Sharp.Formats.Tiff.Constants.TiffCompression.Lzw;
                    break;
                case TiffCompressions.Deflate:
                case TiffCompressions.AdobeDeflate:
                    encoder.Compression = Sharp.Formats.Tiff.Constants.TiffCompression.Deflate;
                    break;
                case TiffCompressions.Packbits:
                    encoder.Compression = Sharp.Formats.Tiff.Constants.TiffCompression.PackBits;
                    break;
                // Jpeg and CcittRle end up here, so this stub writes such pages uncompressed,
                // while Aspose.Imaging compresses them as asked.
                default:
                    encoder.Compression = Sharp.Formats.Tiff.Constants.TiffCompression.None;
                    break;
            }

            if (bilevel)
            {
                encoder.BitsPerPixel = TiffBitsPerPixel.Bit1;
                encoder.PhotometricInterpretation = Sharp.Formats.Tiff.Constants.TiffPhotometricInterpretation.WhiteIsZero;
            }
            else if (Photometric == TiffPhotometrics.MinIsBlack || Photometric == TiffPhotometrics.MinIsWhite)
            {
                encoder.BitsPerPixel = TiffBitsPerPixel.Bit8;
                encoder.PhotometricInterpretation = Sharp.Formats.Tiff.Constants.TiffPhotometricInterpretation.BlackIsZero;
            }
            else
            {
                // Palette also ends up here, so this stub writes a palette image as 24-bit RGB,
                // unlike Aspose.Imaging, which writes an indexed image.
                encoder.BitsPerPixel = TiffBitsPerPixel.Bit24;
                encoder.PhotometricInterpretation = Sharp.Formats.Tiff.Constants.TiffPhotometricInterpretation.Rgb;
            }

            return encoder;
        }

        /// <summary>
        /// Each frame is encoded on its own and the pages are joined into one multi-page file.
        /// </summary>
        internal override void Write(IList<Sharp.Image<Rgba32>> frames, Stream output)
        {
            var encoder = Encoder();
            var pages = new List<byte[]>();
            foreach (var frame in frames)
            {
                using (var page = frame.Clone())
                using (var one = new MemoryStream())
                {
                    page.Metadata.ExifProfile = null;
                    page.Metadata.IccProfile = IccProfile != null ? new Sharp.Metadata.Profiles.Icc.IccProfile(IccProfile.ToArray()) : null;
                    if (ResolutionSettings != null)
                    {
                        page.Metadata.HorizontalResolution = ResolutionSettings.HorizontalResolution;
                        page.Metadata.VerticalResolution = ResolutionSettings.VerticalResolution;
                        page.Metadata.ResolutionUnits = Sharp.Metadata.PixelResolutionUnit.PixelsPerInch;
                    }

                    page.Save(one, encoder);
                    pages.Add(TiffPages.AddTags(one.ToArray(), _tags));
                }
            }

            var joined = TiffPages.Join(pages);
            output.Write(joined, 0, joined.Length);
        }
    }
}

namespace Aspose.Imaging.FileFormats.Jpeg
{
    public enum JpegCompressionColorMode
    {
        Grayscale,
        YCbCr,
        Cmyk,
        Ycck,
        Rgb,
    }

    public class JpegImage : RasterImage
    {
        internal JpegImage(Sharp.Image<Rgba32> image) : base(image)
        {
        }

        protected override ImageOptionsBase DefaultOptions() => new JpegOptions();
    }
}

namespace Aspose.Imaging.Exif
{
    public class JpegExifData
    {
        public FileFormats.Tiff.TiffDataType[] ExifTags { get; set; }
    }
}

namespace Aspose.Imaging.FileFormats.Tiff.Enums
{
    public enum TiffCompressions
    {
        None,
        CcittRle,
        CcittFax3,
        CcittFax4,
        Lzw,
        Jpeg,
        Packbits,
        Deflate,
        AdobeDeflate,
    }

    public enum TiffPhotometrics
    {
        MinIsWhite,
        MinIsBlack,
        Rgb,
        Palette,
    }

    public enum TiffExpectedFormat
    {
        Default,
        TiffCcittFax3,
        TiffCcittFax4,
        TiffLzwRgb,
        TiffDeflateRgb,
    }
}

namespace Aspose.Imaging.FileFormats.Tiff
{
    public abstract class TiffDataType
    {
        public ushort TagId { get; }

        protected TiffDataType(ushort tagId)
        {
            TagId = tagId;
        }

        public object Value { get; set; }
    }

    public class TiffFrame
    {
        public TiffOptions FrameOptions { get; internal set; }
    }

    public class TiffImage : RasterImage
    {
        private readonly TiffFrame[] _frames;

        internal TiffImage(Sharp.Image<Rgba32> image) : base(SplitFrames(image))
        {
            var meta = Sharp.MetadataExtensions.GetTiffMetadata(image.Frames.RootFrame.Metadata);
            var options = new TiffOptions
            {
                Compression = ToCompression(meta.Compression),
                BitsPerSample = meta.BitsPerPixel == TiffBitsPerPixel.Bit1 ? new ushort[] { 1 } : meta.BitsPerPixel == TiffBitsPerPixel.Bit8 ? new ushort[] { 8 } : new ushort[] { 8, 8, 8 },
                Photometric = meta.PhotometricInterpretation == Sharp.Formats.Tiff.Constants.TiffPhotometricInterpretation.WhiteIsZero ? TiffPhotometrics.MinIsWhite
                    : meta.PhotometricInterpretation == Sharp.Formats.Tiff.Constants.TiffPhotometricInterpretation.BlackIsZero ? TiffPhotometrics.MinIsBlack : TiffPhotometrics.Rgb,
                ResolutionSettings = new ResolutionSetting(image.Metadata.HorizontalResolution, image.Metadata.VerticalResolution),
                IccProfile = image.Metadata.IccProfile != null ? new MemoryStream(image.Metadata.IccProfile.ToByteArray()) : null,
            };
            // In this stub, every frame shares the one options object read from the first frame's
            // metadata, while Aspose.Imaging reads each frame's own options from its directory.
            _frames = Pages.Select(_ => new TiffFrame { FrameOptions = options }).ToArray();
            image.Dispose();
        }

        public TiffFrame[] Frames => _frames;

        protected override ImageOptionsBase DefaultOptions() => _frames.Length > 0 ? _frames[0].FrameOptions : new TiffOptions();

        private static IEnumerable<Sharp.Image<Rgba32>> SplitFrames(Sharp.Image<Rgba32> image)
        {
            var pages = new List<Sharp.Image<Rgba32>>();
            for (int i = 0; i < image.Frames.Count; i++)
            {
                pages.Add(image.Frames.CloneFrame(i));
            }

            return pages;
        }

        private static TiffCompressions ToCompression(Sharp.Formats.Tiff.Constants.TiffCompression? c)
        {
            switch (c)
            {
                case Sharp.Formats.Tiff.Constants.TiffCompression.CcittGroup3Fax: return TiffCompressions.CcittFax3;
                case Sharp.Formats.Tiff.Constants.TiffCompression.CcittGroup4Fax: return TiffCompressions.CcittFax4;
                case Sharp.Formats.Tiff.Constants.TiffCompression.Ccitt1D: return TiffCompressions.CcittRle;
                case Sharp.Formats.Tiff.Constants.TiffCompression.Lzw: return TiffCompressions.Lzw;
                case Sharp.Formats.Tiff.Constants.TiffCompression.Deflate: return TiffCompressions.AdobeDeflate;
                case Sharp.Formats.Tiff.Constants.TiffCompression.OldDeflate: return TiffCompressions.Deflate;
                case Sharp.Formats.Tiff.Constants.TiffCompression.PackBits: return TiffCompressions.Packbits;
                case Sharp.Formats.Tiff.Constants.TiffCompression.Jpeg: return TiffCompressions.Jpeg;
                default: return TiffCompressions.None;
            }
        }
    }

    /// <summary>
    /// Joins single-page little-endian TIFF files into one multi-page file: each file's bytes are appended and the
    /// offsets in its directory (directory links, out-of-line values, strip and tile offsets) are moved with them.
    /// </summary>
    internal static class TiffPages
    {
        private static readonly int[] TypeSizes = { 0, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8, 4, 0, 0, 8, 8, 8 };

        /// <summary>
        /// A single-page file with the tags added as BYTE values: a new directory holding the old entries and the new
        /// ones (by tag number) is written at the end, with the new values after it.
        /// </summary>
        internal static byte[] AddTags(byte[] file, List<TiffDataType> tags)
        {
            var added = tags.Where(t => t.Value is byte[]).GroupBy(t => t.TagId).Select(g => g.Last()).ToList();
            if (added.Count == 0)
            {
                return file;
            }

            int ifd = (int)U32(file, 4);
            int count = U16(file, ifd);
            var entries = new SortedDictionary<int, byte[]>();
            for (int e = 0; e < count; e++)
            {
                var entry = new byte[12];
                Array.Copy(file, ifd + 2 + (e * 12), entry, 0, 12);
                entries[U16(entry, 0)] = entry;
            }

            var output = new List<byte>(file);
            if (output.Count % 2 == 1)
            {
                output.Add(0);
            }

            int newIfd = output.Count;
            int total = entries.Keys.Union(added.Select(t => (int)t.TagId)).Count();
            int dataAt = newIfd + 2 + (total * 12) + 4;
            var data = new List<byte>();
            foreach (var tag in added)
            {
                var value = (byte[])tag.Value;
                var entry = new byte[12];
                entry[0] = (byte)tag.TagId; entry[1] = (byte)(tag.TagId >> 8);
                entry[2] = 1;
                Put32(entry, 4, (uint)value.Length);
                if (value.Length <= 4)
                {
                    Array.Copy(value, 0, entry, 8, value.Length);
                }
                else
                {
                    Put32(entry, 8, (uint)(dataAt + data.Count));
                    data.AddRange(value);
                    if (data.Count % 2 == 1)
                    {
                        data.Add(0);
                    }
                }

                entries[tag.TagId] = entry;
            }

            output.Add((byte)entries.Count);
            output.Add((byte)(entries.Count >> 8));
            foreach (var entry in entries.Values)
            {
                output.AddRange(entry);
            }

            output.AddRange(new byte[4]);
            output.AddRange(data);
            var result = output.ToArray();
            Put32(result, 4, (uint)newIfd);
            return result;
        }

        internal static byte[] Join(List<byte[]> files)
        {
            if (files.Count == 1)
            {
                return files[0];
            }

            var output = new List<byte>(files.Sum(f => f.Length));
            output.AddRange(files[0].Take(8));
            int previousNextLink = 4;
            foreach (var file in files)
            {
                if (file[0] != (byte)'I' || file[1] != (byte)'I')
                {
                    throw new NotSupportedException("Only little-endian TIFF pages can be joined.");
                }

                var bytes = (byte[])file.Clone();
                int shift = output.Count - 8;
                int ifd = (int)U32(bytes, 4);
                int count = U16(bytes, ifd);
                for (int e = 0; e < count; e++)
                {
                    int entry = ifd + 2 + (e * 12);
                    int tag = U16(bytes, entry), type = U16(bytes, entry + 2);
                    uint n = U32(bytes, entry + 4);
                    int size = (type < TypeSizes.Length ? TypeSizes[type] : 1) * (int)n;
                    bool isOffsetTag = tag == 273 || tag == 324 || tag == 288 || tag == 513;
                    if (size > 4)
                    {
                        uint at = U32(bytes, entry + 8);
                        if (isOffsetTag)
                        {
                            for (int k = 0; k < n; k++)
                            {
                                Shift(bytes, (int)at + (k * 4), shift);
                            }
                        }

                        Put32(bytes, entry + 8, (uint)(at + shift));
                    }
                    else if (isOffsetTag && type == 4)
                    {
                        Shift(bytes, entry + 8, shift);
                    }
                    else if (isOffsetTag && type == 3)
                    {
                        throw new NotSupportedException("Short strip offsets cannot be moved.");
                    }
                }

                int nextLink = ifd + 2 + (count * 12);
                Put32(bytes, nextLink, 0);
                var start = output.Count;
                output.AddRange(bytes.Skip(8));
                var link = BitConverter.GetBytes((uint)(ifd + shift));
                for (int i = 0; i < 4; i++)
                {
                    output[previousNextLink + i] = link[i];
                }

                previousNextLink = nextLink + shift;
            }

            return output.ToArray();
        }

        private static int U16(byte[] b, int at) => b[at] | (b[at + 1] << 8);

        private static uint U32(byte[] b, int at) => (uint)(b[at] | (b[at + 1] << 8) | (b[at + 2] << 16) | (b[at + 3] << 24));

        private static void Put32(byte[] b, int at, uint v)
        {
            b[at] = (byte)v; b[at + 1] = (byte)(v >> 8); b[at + 2] = (byte)(v >> 16); b[at + 3] = (byte)(v >> 24);
        }

        private static void Shift(byte[] b, int at, int shift) => Put32(b, at, (uint)(U32(b, at) + shift));
    }
}

namespace Aspose.Imaging.FileFormats.Tiff.TiffTagTypes
{
    public class TiffByteType : TiffDataType
    {
        public TiffByteType(ushort tagId) : base(tagId)
        {
        }
    }
}
