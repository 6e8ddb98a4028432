// Stand-in for WPF's System.Windows.Media pixel formats, palette and colour context (PresentationCore), as the kit's scan-save code calls them.
using System;
using System.IO;

namespace System.Windows.Media
{
    public sealed class PixelFormat
    {
        internal PixelFormat(string name, int bitsPerPixel)
        {
            Name = name;
            BitsPerPixel = bitsPerPixel;
        }

        internal string Name { get; }

        public int BitsPerPixel { get; }

        public override string ToString() => Name;
    }

    public static class PixelFormats
    {
        public static PixelFormat Rgb24 { get; } = new PixelFormat("Rgb24", 24);
        public static PixelFormat Gray8 { get; } = new PixelFormat("Gray8", 8);

        /// <summary>
        /// 1 bit a pixel, 1 = white.
        /// </summary>
        public static PixelFormat BlackWhite { get; } = new PixelFormat("BlackWhite", 1);
    }

    public abstract class Transform
    {
    }

    public sealed class RotateTransform : Transform
    {
        public RotateTransform(double angle)
        {
            Angle = angle;
        }

        public double Angle { get; set; }
    }

    public sealed class BitmapPalette
    {
    }

    /// <summary>
    /// An ICC profile read from a file.
    /// </summary>
    public class ColorContext
    {
        public ColorContext(Uri profileUri)
        {
            Profile = File.ReadAllBytes(profileUri.LocalPath);
        }

        internal byte[] Profile { get; }
    }
}
