/*
 * Creates MacBrImage objects from image files, JPEG streams, raw pixel buffers, existing CGImage
 * objects or a blank white fill. The raw pixel path rewrites each supported color format in place
 * on the BrPixels object into 4 bytes per pixel, with alpha set to 255. It picks bitmap flags that
 * tell Core Graphics where alpha sits and in which byte order, then builds a device RGB CGImage
 * over that buffer.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using CoreGraphics;
using Foundation;
using Norvirex.IO;

namespace Norvirex.Imaging
{
    /// <summary>
    /// Realize IBrImageFactory in macOS.
    /// </summary>
    class MacBrImageFactory : IBrImageFactory
    {
        /// <summary>
        /// White is expressed by 255
        /// </summary>
        const byte WhitePixelComponent = 255;

        /// <summary>
        /// Cleate a image object by a file
        /// </summary>
        /// <returns>A image object.</returns>
        /// <param name="image">A image file</param>
        public IBrImage CreateImageObject(IBrFileInfo image)
        {
			// Only the first frame is used. GetCGImage is lazy, so First creates one image and
			// then ends the enumeration, which disposes the image source. A file with no images
			// makes First throw InvalidOperationException.
			return new MacBrImage(GetCGImage(image.GetAbsolutePath()).First());
        }

		IEnumerable<CGImage> GetCGImage(string src)
		{
			using (var cis = ImageIO.CGImageSource.FromUrl(NSUrl.FromFilename(src)))
			{
				for (int i = 0; i < cis.ImageCount; i++)
				{
					yield return cis.CreateImage(i, new ImageIO.CGImageOptions());
				}
			}
		}

        /// <summary>
        /// Create a image object by a JPEG stream and its width and height.
        /// </summary>
        /// <returns>A image object.</returns>
        /// <param name="jpegStream">A JPEG stream.</param>
        /// <param name="width">Width.</param>
        /// <param name="height">Height.</param>
        public IBrImage CreateImageObject(Stream jpegStream, int width, int height)
        {
            using (var provider = new CGDataProvider(NSData.FromStream(jpegStream)))
                return new MacBrImage(CGImage.FromJPEG(provider, null, true, CGColorRenderingIntent.Default));
        }

        /// <summary>
        /// Create a image object by BrPixels.
        /// </summary>
        /// <returns>A image object.</returns>
        /// <param name="pixels">Pixels.</param>
        public IBrImage CreateImageObject(BrPixels pixels)
        {
            CGBitmapFlags bitmapFlags;
            bool removeFirstOxff = false;

			// Alpha-first with big-endian order means bytes A, R, G, B in memory. Little-endian
			// reverses the word, so the First flag then reads B, G, R, A, and Last reads R, G, B,
			// A or A, B, G, R.
			switch (pixels.ColorFormat)
			{
				case BrPixels.BrColorFormat.ARGB8888:
				    bitmapFlags = CGBitmapFlags.First | CGBitmapFlags.ByteOrder32Big;
				    break;
				case BrPixels.BrColorFormat.BGRA8888:
				    bitmapFlags = CGBitmapFlags.First | CGBitmapFlags.ByteOrder32Little;
				    break;
				case BrPixels.BrColorFormat.RGBA8888:
				    bitmapFlags = CGBitmapFlags.Last | CGBitmapFlags.ByteOrder32Big;
				    break;
				case BrPixels.BrColorFormat.ABGR8888:
				    bitmapFlags = CGBitmapFlags.Last | CGBitmapFlags.ByteOrder32Little;
				    break;

				// These flags describe the padded layout built after the switch, where 255 is put
				// before each 3-byte pixel.
				case BrPixels.BrColorFormat.RGB888:
				    bitmapFlags = CGBitmapFlags.First | CGBitmapFlags.ByteOrder32Big;
				    removeFirstOxff = true;
				    pixels.ColorFormat = BrPixels.BrColorFormat.ARGB8888;
				    break;
				case BrPixels.BrColorFormat.BGR888:
				    // After padding, B, G, R becomes 255, B, G, R, which alpha-last little-endian
				    // reads as an opaque pixel.
				    bitmapFlags = CGBitmapFlags.Last | CGBitmapFlags.ByteOrder32Little;
				    removeFirstOxff = true;
				    pixels.ColorFormat = BrPixels.BrColorFormat.ABGR8888;
				    break;
				// Each gray byte v becomes 255, v, v, v, so 0x80 gives an opaque mid-gray pixel
				// and rows grow fourfold.
				case BrPixels.BrColorFormat.Gray8:
				    bitmapFlags = CGBitmapFlags.First | CGBitmapFlags.ByteOrder32Big;
				    var newG8Pixels = new byte[pixels.PixelsData.Length * 4];
				    for (var i = 0; i < pixels.PixelsData.Length; i++)
				    {
				        var curVal = pixels.PixelsData[i];
				        newG8Pixels[i * 4] = WhitePixelComponent;
				        newG8Pixels[i * 4 + 1] = curVal;
				        newG8Pixels[i * 4 + 2] = curVal;
				        newG8Pixels[i * 4 + 3] = curVal;
				    }
				    pixels.PixelsData = newG8Pixels;
				    pixels.ColorFormat = BrPixels.BrColorFormat.ARGB8888;
				    pixels.BytesPerRow = pixels.BytesPerRow * 4;
				    break;
				case BrPixels.BrColorFormat.BW1:
				    bitmapFlags = CGBitmapFlags.First | CGBitmapFlags.ByteOrder32Big;
				    var newBW1Pixels = new byte[pixels.PixelsData.Length * (4 * 8)];
				    for (var i = 0; i < pixels.PixelsData.Length; i++)
				    {
				        for (var j = 0; j < 8; j++)
				        {
				            // Bits are read from the most significant one, and a set bit becomes
				            // black while a clear bit becomes white. So 0x80 gives one black pixel
				            // followed by seven white ones.
				            if (((pixels.PixelsData[i] >> (8 - j - 1)) & 0x01) == 1)
				            {
				                newBW1Pixels[((i * 8) + j) * 4] = WhitePixelComponent;
				                newBW1Pixels[((i * 8) + j) * 4 + 1] = 0x00;
				                newBW1Pixels[((i * 8) + j) * 4 + 2] = 0x00;
				                newBW1Pixels[((i * 8) + j) * 4 + 3] = 0x00;
				            }
				            else
				            {
				                newBW1Pixels[((i * 8) + j) * 4] = WhitePixelComponent;
				                newBW1Pixels[((i * 8) + j) * 4 + 1] = 0xff;
				                newBW1Pixels[((i * 8) + j) * 4 + 2] = 0xff;
				                newBW1Pixels[((i * 8) + j) * 4 + 3] = 0xff;
				            }
				        }
				    }
				    pixels.PixelsData = newBW1Pixels;
				    pixels.ColorFormat = BrPixels.BrColorFormat.ARGB8888;
				    // Padding bits at the end of a row are expanded too, so each row grows
				    // 32-fold.
				    pixels.BytesPerRow = pixels.BytesPerRow * (4 * 8);
				    break;
				case BrPixels.BrColorFormat.R8_G8_B8:
				    // Planar input holds all red bytes, then all green, then all blue. 24 bytes
				    // make 8 pixels, and pixel i takes bytes i, i + 8 and i + 16. A length that is
				    // not a multiple of 24 throws BadImageFormatException.
				    if (pixels.PixelsData.Length % (8 * 3) != 0)
				    {
				        throw new BadImageFormatException("Bad Format");
				    }
				    bitmapFlags = CGBitmapFlags.First | CGBitmapFlags.ByteOrder32Big;
				    var numberOfPixels = pixels.PixelsData.Length / 3;
				    var newR8G8B8Pixels = new byte[numberOfPixels * 4];
				    for (var i = 0; i < numberOfPixels; i++)
				    {
				        newR8G8B8Pixels[i * 4] = WhitePixelComponent;
				        newR8G8B8Pixels[i * 4 + 1] = pixels.PixelsData[i];
				        newR8G8B8Pixels[i * 4 + 2] = pixels.PixelsData[i + numberOfPixels];
				        newR8G8B8Pixels[i * 4 + 3] = pixels.PixelsData[i + (numberOfPixels * 2)];
				    }
				    pixels.PixelsData = newR8G8B8Pixels;
				    // Rows are set to exactly width * 4 bytes, whatever stride the input had.
				    pixels.BytesPerRow = pixels.Width * 4;
				    break;

				default:
				    throw new BadImageFormatException("Unknown Format");
			}

			if (removeFirstOxff)
			{
			    var pixelsLen = pixels.PixelsData.Length;
			    // The packed length must be a multiple of 24, or BadImageFormatException is
			    // thrown. For example, 24 bytes become 32 and a 30-byte row becomes 40.
			    if (pixelsLen % (8 * 3) != 0)
			    {
			        throw new BadImageFormatException("Bad Format");
			    }
			    var newPixels = new byte[(pixelsLen * 4) / 3];
			    var j = 0;
			    for (var i = 0; i < pixelsLen; i++)
			    {
			        if (i % 3 == 0)
			        {
			            newPixels[j] = WhitePixelComponent;
			            j++;
			        }
			        newPixels[j] = pixels.PixelsData[i];
			        j++;
			    }
			    pixels.PixelsData = newPixels;
			    pixels.BytesPerRow = (pixels.BytesPerRow * 4) / 3;
			}

			// 8 bits per component and 32 per pixel match every layout built above, and no decode
			// array and no interpolation are used.
			using (var buffer = new CGDataProvider(pixels.PixelsData, 0, pixels.PixelsData.Length))
				return new MacBrImage(new CGImage(
				        pixels.Width, pixels.Height, 8, 32,
				        pixels.BytesPerRow,
				        CGColorSpace.CreateDeviceRGB(), bitmapFlags, buffer, null, false,
				        CGColorRenderingIntent.Default));
		}

        public IBrImage CreateImageObject(object nativeObject)
        {
            if (nativeObject == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }
            if (!(nativeObject is CGImage))
            {
                throw new ArgumentException("Argument's type must be CGImage");
            }
            return new MacBrImage(nativeObject as CGImage);
        }

		public IBrImage CreateWhiteImageObject(int width, int height)
		{
			// Every byte is 255, alpha included, so in the premultiplied ARGB layout each pixel is
			// opaque white, and each row is width * 4 bytes.
			var whiteData = Enumerable.Repeat<byte>(WhitePixelComponent, width * height * MacBrImage.CommonParams.BytesPerPixel).ToArray();
			var provider = new CGDataProvider(whiteData, 0, whiteData.Length);
			return new MacBrImage(new CGImage(width, height, MacBrImage.CommonParams.BitsPerComponent, MacBrImage.CommonParams.BitsPerPixel, width * MacBrImage.CommonParams.BytesPerPixel, MacBrImage.CommonParams.ColorSpace, MacBrImage.CommonParams.ImageBitmapFlags, provider, null, true, CGColorRenderingIntent.Default));
		}

    }
}
