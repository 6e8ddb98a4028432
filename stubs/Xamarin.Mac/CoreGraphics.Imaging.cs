// Stands in for Xamarin.Mac's CoreGraphics images, data providers, colour spaces, bitmap contexts and fonts: images hold their pixel bytes; contexts draw nothing.
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;

namespace CoreGraphics
{
    [Flags]
    public enum CGBitmapFlags : uint
    {
        None = 0,
        PremultipliedLast = 1,
        PremultipliedFirst = 2,
        Last = 3,
        First = 4,
        NoneSkipLast = 5,
        NoneSkipFirst = 6,
        Only = 7,
        AlphaInfoMask = 0x1f,
        FloatComponents = 1 << 8,
        ByteOrderMask = 0x7000,
        ByteOrderDefault = 0,
        ByteOrder16Little = 1 << 12,
        ByteOrder32Little = 2 << 12,
        ByteOrder16Big = 3 << 12,
        ByteOrder32Big = 4 << 12,
    }

    public enum CGImageAlphaInfo : uint
    {
        None,
        PremultipliedLast,
        PremultipliedFirst,
        Last,
        First,
        NoneSkipLast,
        NoneSkipFirst,
        Only,
    }

    public enum CGColorRenderingIntent
    {
        Default,
        AbsoluteColorimetric,
        RelativeColorimetric,
        Perceptual,
        Saturation,
    }

    public enum CGTextEncoding
    {
        FontSpecific,
        MacRoman,
    }

    public enum CGTextDrawingMode
    {
        Fill,
        Stroke,
        FillStroke,
        Invisible,
        FillClip,
        StrokeClip,
        FillStrokeClip,
        Clip,
    }

    public class CGColorSpace : INativeObject, IDisposable
    {
        CGColorSpace(string name, nint components)
        {
            Name = name;
            Components = components;
        }

        public static CGColorSpace CreateDeviceRGB() => new CGColorSpace("kCGColorSpaceDeviceRGB", 3);
        public static CGColorSpace CreateGenericRgb() => new CGColorSpace("kCGColorSpaceGenericRGB", 3);
        public static CGColorSpace CreateSrgb() => new CGColorSpace("kCGColorSpaceSRGB", 3);
        public static CGColorSpace CreateDeviceGray() => new CGColorSpace("kCGColorSpaceDeviceGray", 1);

        public NativeHandle Handle => NativeHandle.Zero;
        public string Name { get; }
        public nint Components { get; }
        public void Dispose() { }
    }

    /// <summary>The bytes an image is read from.</summary>
    public class CGDataProvider : INativeObject, IDisposable
    {
        public CGDataProvider(byte[] buffer, int offset, int count)
        {
            Bytes = new byte[count];
            Array.Copy(buffer, offset, Bytes, 0, count);
        }
        public CGDataProvider(NSData data) { Bytes = data.ToArray(); }
        public CGDataProvider(string file) { Bytes = System.IO.File.ReadAllBytes(file); }

        public static CGDataProvider FromFile(string file) => System.IO.File.Exists(file) ? new CGDataProvider(file) : null;

        internal byte[] Bytes { get; }
        public NativeHandle Handle => NativeHandle.Zero;
        public NSData CopyData() => NSData.FromArray(Bytes);
        public void Dispose() { }
    }

    /// <summary>An image: its size, pixel layout and the bytes of its pixels.</summary>
    public class CGImage : INativeObject, IDisposable
    {
        /// <summary>
        /// The decode array is not kept and the provider's length is not checked against
        /// BytesPerRow and Height here; CoreGraphics applies the decode array to pixel values.
        /// </summary>
        public CGImage(int width, int height, int bitsPerComponent, int bitsPerPixel, int bytesPerRow, CGColorSpace colorSpace,
            CGBitmapFlags bitmapFlags, CGDataProvider provider, NFloat[] decode, bool shouldInterpolate, CGColorRenderingIntent intent)
        {
            Width = width;
            Height = height;
            BitsPerComponent = bitsPerComponent;
            BitsPerPixel = bitsPerPixel;
            BytesPerRow = bytesPerRow;
            ColorSpace = colorSpace;
            BitmapInfo = bitmapFlags;
            DataProvider = provider;
            ShouldInterpolate = shouldInterpolate;
            RenderingIntent = intent;
        }

        /// <summary>A JPEG is decoded (ImageIO stand-in) into an image of its pixels.</summary>
        public static CGImage FromJPEG(CGDataProvider provider, NFloat[] decode, bool shouldInterpolate, CGColorRenderingIntent intent) =>
            ImageIO.CGImageSource.FromDataProvider(provider)?.CreateImage(0, null);

        public NativeHandle Handle => NativeHandle.Zero;
        public nint Width { get; }
        public nint Height { get; }
        public nint BitsPerComponent { get; }
        public nint BitsPerPixel { get; }
        public nint BytesPerRow { get; }
        public CGColorSpace ColorSpace { get; }
        public CGBitmapFlags BitmapInfo { get; }
        public CGImageAlphaInfo AlphaInfo => (CGImageAlphaInfo)(BitmapInfo & CGBitmapFlags.AlphaInfoMask);
        public CGDataProvider DataProvider { get; }
        public bool ShouldInterpolate { get; }
        public CGColorRenderingIntent RenderingIntent { get; }
        public void Dispose() { }
    }

    public class CGFont : INativeObject, IDisposable
    {
        CGFont(string name) { FullName = PostScriptName = name; }

        /// <summary>
        /// Any name gives a font here, with the fixed metrics below; CoreGraphics returns null when
        /// no font of that name exists and reads the metrics from the font.
        /// </summary>
        public static CGFont CreateWithFontName(string name) => new CGFont(name);

        public NativeHandle Handle => NativeHandle.Zero;
        public string FullName { get; }
        public string PostScriptName { get; }
        public int UnitsPerEm => 1000;
        public int Ascent => 800;
        public int Descent => -200;
        public int CapHeight => 700;
        public void Dispose() { }
    }

    /// <summary>The drawing state of a context (transform, fill colour); nothing is drawn.</summary>
    public class CGContext : INativeObject, IDisposable
    {
        CGAffineTransform ctm = CGAffineTransform.MakeIdentity();
        readonly System.Collections.Generic.Stack<CGAffineTransform> states = new System.Collections.Generic.Stack<CGAffineTransform>();

        public NativeHandle Handle => NativeHandle.Zero;
        public CGColor FillColor { get; private set; }

        public CGAffineTransform GetCTM() => ctm;
        public void ConcatCTM(CGAffineTransform transform) => ctm = CGAffineTransform.Multiply(transform, ctm);
        public void ScaleCTM(NFloat sx, NFloat sy) => ctm = CGAffineTransform.Multiply(CGAffineTransform.MakeScale(sx, sy), ctm);
        public void TranslateCTM(NFloat tx, NFloat ty) => ctm = CGAffineTransform.Multiply(CGAffineTransform.MakeTranslation(tx, ty), ctm);
        public void RotateCTM(NFloat angle) => ctm = CGAffineTransform.Multiply(CGAffineTransform.MakeRotation(angle), ctm);
        public void SaveState() => states.Push(ctm);
        /// <summary>
        /// Only the transform is saved and restored here; CoreGraphics restores the whole graphics
        /// state, fill colour included.
        /// </summary>
        public void RestoreState()
        {
            if (states.Count > 0) ctm = states.Pop();
        }
        public void SetFillColor(CGColor color) => FillColor = color;
        public void SetFillColor(NFloat red, NFloat green, NFloat blue, NFloat alpha) => FillColor = new CGColor(red, green, blue, alpha);
        public void SetStrokeColor(CGColor color) { }
        public void SetLineWidth(NFloat width) { }
        public void SetShouldAntialias(bool shouldAntialias) { }
        public void SetAllowsAntialiasing(bool allowsAntialiasing) { }
        public void SetTextDrawingMode(CGTextDrawingMode mode) { }
        public void SelectFont(string name, NFloat size, CGTextEncoding textEncoding) { }
        public void ShowTextAtPoint(NFloat x, NFloat y, string text) { }
        public void ClipToRect(CGRect rect) { }
        public void FillRect(CGRect rect) { }
        public void StrokeRect(CGRect rect) { }
        public void DrawImage(CGRect rect, CGImage image) { }
        public void Dispose() { }
    }

    /// <summary>A bitmap context: its pixels stay as they were made (white when given no data); ToImage hands them out.</summary>
    public class CGBitmapContext : CGContext
    {
        readonly byte[] pixels;

        /// <summary>
        /// The data buffer is never written here, since drawing does nothing; CoreGraphics draws
        /// into a caller's buffer.
        /// </summary>
        public CGBitmapContext(byte[] data, nint width, nint height, nint bitsPerComponent, nint bytesPerRow, CGColorSpace colorSpace, CGBitmapFlags bitmapInfo)
        {
            Width = width;
            Height = height;
            BitsPerComponent = bitsPerComponent;
            BytesPerRow = bytesPerRow;
            ColorSpace = colorSpace;
            BitmapInfo = bitmapInfo;
            pixels = data ?? NewWhite((int)(bytesPerRow * height));
        }

        public CGBitmapContext(byte[] data, nint width, nint height, nint bitsPerComponent, nint bytesPerRow, CGColorSpace colorSpace, CGImageAlphaInfo bitmapInfo)
            : this(data, width, height, bitsPerComponent, bytesPerRow, colorSpace, (CGBitmapFlags)bitmapInfo) { }

        static byte[] NewWhite(int length)
        {
            var bytes = new byte[length];
            Array.Fill(bytes, (byte)0xff);
            return bytes;
        }

        public nint Width { get; }
        public nint Height { get; }
        public nint BitsPerComponent { get; }
        public nint BytesPerRow { get; }
        public CGColorSpace ColorSpace { get; }
        public CGBitmapFlags BitmapInfo { get; }

        /// <summary>
        /// BitsPerPixel is worked out from the row length here, so row padding counts: width 10
        /// with 64 bytes per row gives 512 / 10 = 51; CoreGraphics reports the bits of one pixel,
        /// such as 32.
        /// </summary>
        public CGImage ToImage() => new CGImage((int)Width, (int)Height, (int)BitsPerComponent, (int)(BytesPerRow * 8 / Math.Max(Width, 1)), (int)BytesPerRow,
            ColorSpace, BitmapInfo, new CGDataProvider(pixels, 0, pixels.Length), null, true, CGColorRenderingIntent.Default);
    }
}
