// Stands in for Xamarin.Mac's CoreGraphics drawing objects (CGColor, CGImage, CGContext, ...): hold their values, render nothing.
using System;
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace CoreGraphics
{
    public class CGColor : INativeObject, IDisposable
    {
        public CGColor(NFloat red, NFloat green, NFloat blue, NFloat alpha)
        {
            Components = new[] { red, green, blue, alpha };
        }
        public CGColor(NFloat red, NFloat green, NFloat blue) : this(red, green, blue, 1) { }
        public CGColor(NFloat gray, NFloat alpha) : this(gray, gray, gray, alpha) { }

        public NativeHandle Handle => NativeHandle.Zero;
        public NFloat[] Components { get; }
        public NFloat Alpha => Components[3];
        public nint NumberOfComponents => Components.Length;
        public void Dispose() { }
    }

    public class CGImage : INativeObject, IDisposable
    {
        public CGImage(nint width, nint height)
        {
            Width = width;
            Height = height;
        }

        public NativeHandle Handle => NativeHandle.Zero;
        public nint Width { get; }
        public nint Height { get; }
        public nint BitsPerComponent { get; set; } = 8;
        public nint BitsPerPixel { get; set; } = 32;
        public nint BytesPerRow => Width * BitsPerPixel / 8;
        public void Dispose() { }
    }

    public class CGContext : INativeObject, IDisposable
    {
        public NativeHandle Handle => NativeHandle.Zero;
        public void Dispose() { }
    }
}
