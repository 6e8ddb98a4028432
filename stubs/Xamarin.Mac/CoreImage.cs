// Stands in for Xamarin.Mac's CoreImage (filters over images): filters are kept but not applied; an image stays as it was.
using System;
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;

namespace CoreImage
{
    public class CIVector : NSObject
    {
        public CIVector(NFloat x, NFloat y, NFloat z, NFloat w) { Values = new[] { x, y, z, w }; }
        public NFloat[] Values { get; }
    }

    public class CIImage : NSObject
    {
        public CIImage(CGImage image) { CGImage = image; }

        public CGImage CGImage { get; }
        public CGRect Extent => CGImage == null ? CGRect.Empty : new CGRect(0, 0, (double)CGImage.Width, (double)CGImage.Height);
    }

    public class CIFilter : NSObject
    {
        protected CIFilter(string name) { Name = name; }

        public static CIFilter FromName(string name) => new CIFilter(name);

        public string Name { get; }
        public CIImage InputImage { get; set; }
        public void SetDefaults() { }

        /// <summary>No image processing here: the output is the input.</summary>
        public CIImage OutputImage => InputImage;
    }

    public class CIColorMatrix : CIFilter
    {
        public CIColorMatrix() : base("CIColorMatrix") { }

        public CIImage Image
        {
            get => InputImage;
            set => InputImage = value;
        }
        public CIVector RVector { get; set; }
        public CIVector GVector { get; set; }
        public CIVector BVector { get; set; }
        public CIVector AVector { get; set; }
        public CIVector BiasVector { get; set; }
    }

    public class CIContext : NSObject
    {
        public static CIContext FromContext(CGContext ctx) => new CIContext();
        public static CIContext Create() => new CIContext();

        /// <summary>
        /// The rectangle is ignored and the input's own CGImage comes back unchanged, whereas Core
        /// Image renders the area inside that rectangle into a new image.
        /// </summary>
        public CGImage CreateCGImage(CIImage image, CGRect fromRect) => image?.CGImage;
    }
}
