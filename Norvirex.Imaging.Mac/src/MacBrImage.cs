/*
 * Wraps a CGImage as an IBrImage and exposes it to the Apple base class as a CGImage, a CIImage
 * and a size. Setting CgImage is the one place where width, height and CGSize are cached, so the
 * constructor and Replace both go through it. Core Image results are rendered back into a CGImage
 * through a bitmap context that uses CommonParams. SaveTo encodes through ImageIO into memory and
 * then copies the bytes into the target file. Replace and Dispose release the held CGImage.
 */
using System;
using System.IO;

using CoreGraphics;
using CoreImage;
using Foundation;
using Norvirex.IO;

using MobileCoreServices;
using ImageIO;

namespace Norvirex.Imaging
{
    /// <summary>
    /// CGImage を使って IBrImage を実装します。
    /// </summary>
    class MacBrImage : AbstractAppleBrImage
    {
		#region Internal class
        /// <summary>
        /// Shared bitmap layout for contexts and white images: 8-bit components in 4-byte pixels,
        /// alpha first and premultiplied, big-endian, so a row takes width * 4 bytes.
        /// </summary>
        static internal class CommonParams
        {
            public const CGBitmapFlags ImageBitmapFlags = CGBitmapFlags.PremultipliedFirst | CGBitmapFlags.ByteOrder32Big;
            public const int BitsPerComponent = 8;
            public const int BytesPerPixel = 4;
            public const int BitsPerPixel = 32;

            public static CGColorSpace ColorSpace
            {
                // Creates a new generic RGB color space on each access.
                get { return CGColorSpace.CreateGenericRgb(); }
            }
        }
		#endregion

        #region fields
        private CGImage _cgimage;

        private CGSize _cgsize;

        private int _width, _height;
        #endregion

        #region Property

        /// <summary>
        /// 内部で使われている CoreGraphics.CGImage
        /// </summary>
        private CGImage CgImage
        {
            get { return this._cgimage; }
            // The value must be non-null because its size is read here, and the int casts truncate
            // fractional dimensions.
            set
            {
                this._cgimage = value;
                this._width = (int)value.Width;
                this._height = (int)value.Height;
                this._cgsize = new CGSize(this._width, this._height);
            }
        }
        #endregion

        #region Constructor
        internal MacBrImage(CGImage image)
        {
            this.CgImage = image;
        }
        #endregion

        #region Override Method
        /// <summary>
        /// Gets the CGImage of Self.
        /// </summary>
        /// <returns>The c image.</returns>
        protected override CGImage GetCGImage()
        {
            return CgImage;
        }

        /// <summary>
        /// Gets the CIImage of self
        /// </summary>
        /// <returns>The ci image.</returns>
        protected override CIImage GetCIImage()
        {
            return new CIImage(CgImage);
        }

        /// <summary>
        /// Return the image size.
        /// </summary>
        /// <returns>The C gsize.</returns>
        protected override CGSize GetCGSize()
        {
            return this._cgsize;
        }

		protected override IAppleBrImageContext CreateImageContext()
		{
			return new MacBrImageContext(_width, _height);
		}

		protected override AbstractAppleBrImage ConvertImage(CIImage ciImage)
		{
		    // These locals shadow the fields, so the new image takes its size from the Core Image
		    // extent.
		    int _width = (int)ciImage.Extent.Width;
            int _height = (int)ciImage.Extent.Height;
            // The CIContext is backed by this bitmap context only to render the extent into a new
            // CGImage. Both contexts are disposed on return, and the CGImage goes to the new
            // MacBrImage.
            using (var ctx = new CGBitmapContext(null, new nint(_width), new nint(_height), new nint(CommonParams.BitsPerComponent), new nint(_width * CommonParams.BytesPerPixel), CommonParams.ColorSpace, CommonParams.ImageBitmapFlags))
            using (var context = CIContext.FromContext(ctx))
            {
                return new MacBrImage(context.CreateCGImage(ciImage, ciImage.Extent));
            }
		}

		protected override AbstractAppleBrImage ConvertImage(CGImage cgImage)
		{
			return new MacBrImage(cgImage);
		}
		#endregion

		#region IBrImage Implementation
		/// <summary>
		/// Gets the width.
		/// </summary>
		/// <value>The width.</value>
		override public int Width
        {
            get { return this._width; }
        }

        /// <summary>
        /// Gets the height.
        /// </summary>
        /// <value>The height.</value>
        override public int Height
        {
            get { return this._height; }
        }

        /// <summary>
        /// Gets the native image object.
        /// </summary>
        /// <returns>The native image object.</returns>
        public override object GetNativeImageObject()
        {
            return CgImage;
        }

        /// <summary>
        /// Replace the specified image.
        /// </summary>
        /// <param name="newImage">New image.</param>
        public override void Replace(IBrImage newImage)
        {
            // The old CGImage is disposed first, and then the setter recaches the size from the
            // new one.
            if (this.CgImage != null)
                this.CgImage.Dispose();
            this.CgImage = (CGImage)newImage.GetNativeImageObject();
        }

		public override void SaveTo(IBrFileInfo file, BrImageFormat format, int quality = 80)
		{
			var newData = new NSMutableData();

			string type;
			// Only JPEG, PNG, BMP and TIFF map to a UTType; any other format throws
			// ArgumentException before anything is encoded or written.
			switch (format)
			{
				case BrImageFormat.JPEG: type = UTType.JPEG;
					break;
				case BrImageFormat.PNG: type = UTType.PNG;
					break;
				case BrImageFormat.BMP: type = UTType.BMP;
					break;
				case BrImageFormat.TIFF: type = UTType.TIFF;
					break;
				default: throw new ArgumentException($"{format.ToString()} is not supported.");
			}

			var options = CreateImageDestinationOptions(format, quality);

			// The destination holds exactly one image, and Close finishes encoding so newData is
			// complete before it is copied.
			var image = CGImageDestination.Create(newData, type, 1);

			image.AddImage(CgImage, options);

			image.Close();

			// The file is opened in OpenOrCreate mode and truncated before writing, so no old
			// trailing bytes remain.
			using(newData)
			using (var inStream = newData.AsStream())
			using (var outStream = file.Open(BrFileMode.OpenOrCreate))
			{
				outStream.SetLength(0);
				inStream.CopyTo(outStream);
			}
		}

		/// <summary>
		/// TIFF uses quality only as a switch: 0 gives compression value 1 and any other value
		/// gives 5. For other formats, quality is clamped to 0 to 100 and divided by 100, so 80
		/// gives 0.8, 150 gives 1 and -5 gives 0.
		/// </summary>
		private ImageIO.CGImageDestinationOptions CreateImageDestinationOptions(BrImageFormat format, int quality)
		{
			var result = new ImageIO.CGImageDestinationOptions();
			if (format == BrImageFormat.TIFF)
			{
				NSNumber value;
				if (quality == 0)
				{
					// TIFF compression: none
					value = new NSNumber(1ul);
				}
				else
				{
					// TIFF compression: LZW
					value = new NSNumber(5ul);
				}
				result.TiffDictionary = new CGImagePropertiesTiff();
				result.TiffDictionary.Dictionary.SetValueForKey(value, ImageIO.CGImageProperties.TIFFCompression);
			}
			else
			{
				float fQuality;
				if (quality < 0)
				{
					fQuality = 0f;
				}
				else if (quality > 100)
				{
					fQuality = 1f;
				}
				else
				{
					fQuality = quality / 100f;
				}
				result.LossyCompressionQuality = fQuality;
			}
			return result;
		}

		public override void Dispose()
		{
			if (this.CgImage != null)
			{
				this.CgImage.Dispose();
			}
		}
		#endregion
	}
}
