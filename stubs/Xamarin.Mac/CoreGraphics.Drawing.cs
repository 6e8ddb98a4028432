// Stands in for Xamarin.Mac's CoreGraphics colours (CGColor): values only.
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
        /// <summary>
        /// Gray is stored as four RGB-alpha components here; CoreGraphics makes a two-component
        /// gray colour.
        /// </summary>
        public CGColor(NFloat gray, NFloat alpha) : this(gray, gray, gray, alpha) { }
        public CGColor(CGColor source, NFloat alpha) : this(source.Components[0], source.Components[1], source.Components[2], alpha) { }

        public NativeHandle Handle => NativeHandle.Zero;
        public NFloat[] Components { get; }
        public NFloat Alpha => Components[3];
        public nint NumberOfComponents => Components.Length;
        public void Dispose() { }
    }
}
