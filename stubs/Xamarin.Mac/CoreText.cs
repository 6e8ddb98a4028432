// Stands in for Xamarin.Mac's CoreText fonts: a name and a size; no glyph metrics beyond the size.
using System;
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace CoreText
{
    public class CTFont : INativeObject, IDisposable
    {
        public CTFont(string name, NFloat size)
        {
            FullName = name;
            Size = size;
        }

        public NativeHandle Handle => NativeHandle.Zero;
        public string FullName { get; }
        public NFloat Size { get; }
        public NFloat AscentMetric => Size * 0.8f;
        public NFloat DescentMetric => Size * 0.2f;
        public void Dispose() { }
    }
}
