// Norvirex.Imaging core (written from 001's Mac implementation): raw pixel data of an image.
namespace Norvirex.Imaging
{
    public class BrPixels
    {
        public enum BrColorFormat
        {
            ARGB8888,
            ABGR8888,
            RGBA8888,
            BGRA8888,
            RGB888,
            BGR888,
            Gray8,
            BW1,
            R8_G8_B8,
            /// <summary>1 bit per pixel as BW1 (the device's dithered grey).</summary>
            DitheredGray,
            /// <summary>Decoded device JPEG data: RGB888 layout.</summary>
            Jpeg,
            // Named by 048's ADKScanCoreDataSaveAs (the Mac imaging of 001 draws them)
            RGBx32x8,
            CMYK32x8,
        }

        /// <summary>
        /// Byte offsets of the channels inside one pixel; -1 where the format has no such channel.
        /// </summary>
        public struct Quantum
        {
            public int A;
            public int R;
            public int G;
            public int B;
        }

        public byte[] PixelsData { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int BytesPerRow { get; set; }
        public BrColorFormat ColorFormat { get; set; }

        public BrPixels() { }

        public BrPixels(byte[] data, int width, int height, int bytesPerRow, BrColorFormat format)
        {
            PixelsData = data;
            Width = width;
            Height = height;
            BytesPerRow = bytesPerRow;
            ColorFormat = format;
        }

        public static Quantum QuantumIndex(BrColorFormat format)
        {
            switch (format)
            {
                case BrColorFormat.ARGB8888: return new Quantum { A = 0, R = 1, G = 2, B = 3 };
                case BrColorFormat.ABGR8888: return new Quantum { A = 0, B = 1, G = 2, R = 3 };
                case BrColorFormat.RGBA8888: return new Quantum { R = 0, G = 1, B = 2, A = 3 };
                case BrColorFormat.BGRA8888: return new Quantum { B = 0, G = 1, R = 2, A = 3 };
                case BrColorFormat.RGB888:
                case BrColorFormat.Jpeg:
                    return new Quantum { A = -1, R = 0, G = 1, B = 2 };
                case BrColorFormat.BGR888: return new Quantum { A = -1, B = 0, G = 1, R = 2 };
                default: return new Quantum { A = -1, R = 0, G = 0, B = 0 };
            }
        }
    }
}
