// Norvirex.Imaging core (written from 001's Mac implementation and the kit's calls): a platform image.
using System;
using Norvirex.IO;

namespace Norvirex.Imaging
{
    /// <summary>
    /// An image owned by the platform's imaging library. Editing calls replace the held image.
    /// </summary>
    public interface IBrImage : IDisposable
    {
        int Width { get; }
        int Height { get; }

        object GetNativeImageObject();

        void Replace(IBrImage newImage);

        /// <summary>
        /// Draws drawnImage over this image through the affine matrix, optionally clipped and colour-filtered.
        /// </summary>
        void DrawTransformedImage(IBrImage drawnImage, BrAffineMatrix affineMatrix, BrRectangle clipRect = null, BrColorMatrix colorMatrix = null);

        void SaveTo(IBrFileInfo file, BrImageFormat format, int quality = 80);

        BrPixels GetPixels(BrPixels.BrColorFormat dstFormat = BrPixels.BrColorFormat.ARGB8888);

        BrPixels CreateGray8Pixels();

        void ApplyColorEffect(BrColorEffect effect);
    }

    public interface IBrImageFactory
    {
        IBrImage CreateImageObject(IBrFileInfo image);

        IBrImage CreateImageObject(System.IO.Stream jpegStream, int width, int height);

        IBrImage CreateImageObject(BrPixels pixels);

        IBrImage CreateImageObject(object nativeObject);

        IBrImage CreateWhiteImageObject(int width, int height);
    }

    public enum BrImageFormat
    {
        JPEG,
        PNG,
        BMP,
        TIFF,
        JPG = JPEG,
    }

    /// <summary>
    /// Brightness and contrast, each -50..50; 0 leaves the image as it is.
    /// </summary>
    public class BrColorEffect
    {
        public int Brightness { get; set; }
        public int Contrast { get; set; }
    }

    public class BrPoint
    {
        public int X { get; set; }
        public int Y { get; set; }

        public BrPoint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    public class BrRectangle
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public BrRectangle() { }

        public BrRectangle(double x, double y, double width, double height)
        {
            X = x; Y = y; Width = width; Height = height;
        }
    }

    /// <summary>
    /// Maps (x, y) to (A*x + C*y + Tx, B*x + D*y + Ty).
    /// </summary>
    public class BrAffineMatrix
    {
        public double A { get; set; } = 1;
        public double B { get; set; }
        public double C { get; set; }
        public double D { get; set; } = 1;
        public double Tx { get; set; }
        public double Ty { get; set; }

        public BrAffineMatrix() { }

        public BrAffineMatrix(double a, double b, double c, double d, double tx, double ty)
        {
            A = a; B = b; C = c; D = d; Tx = tx; Ty = ty;
        }

        /// <summary>
        /// This matrix applied first, then next.
        /// </summary>
        public BrAffineMatrix Concat(BrAffineMatrix next)
        {
            return new BrAffineMatrix(
                A * next.A + B * next.C, A * next.B + B * next.D,
                C * next.A + D * next.C, C * next.B + D * next.D,
                Tx * next.A + Ty * next.C + next.Tx, Tx * next.B + Ty * next.D + next.Ty);
        }

        public static BrAffineMatrix MakeIdentityMatrix() => new BrAffineMatrix();

        public static BrAffineMatrix Translation(double tx, double ty) => new BrAffineMatrix(1, 0, 0, 1, tx, ty);

        public static BrAffineMatrix Scale(double sx, double sy) => new BrAffineMatrix(sx, 0, 0, sy, 0, 0);

        /// <summary>
        /// Clockwise rotation by a multiple of 90 degrees in image coordinates (y down).
        /// </summary>
        public static BrAffineMatrix Rotation(int degree)
        {
            switch (((degree % 360) + 360) % 360)
            {
                case 90: return new BrAffineMatrix(0, 1, -1, 0, 0, 0);
                case 180: return new BrAffineMatrix(-1, 0, 0, -1, 0, 0);
                case 270: return new BrAffineMatrix(0, -1, 1, 0, 0, 0);
                default: return new BrAffineMatrix();
            }
        }
    }

    /// <summary>
    /// 4x5 colour matrix: each vector holds the factors for R, G, B, A and the bias.
    /// </summary>
    public class BrColorMatrix
    {
        public double[] VectorR { get; set; } = { 1, 0, 0, 0, 0 };
        public double[] VectorG { get; set; } = { 0, 1, 0, 0, 0 };
        public double[] VectorB { get; set; } = { 0, 0, 1, 0, 0 };
        public double[] VectorA { get; set; } = { 0, 0, 0, 1, 0 };
    }
}
