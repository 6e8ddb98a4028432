/*
 * Writes a raw pixel buffer to a JPEG file with ImageIO. ConvertToJpeg wraps the bytes in a data
 * provider and opens a one-image JPEG destination at outputPath. It then picks an encoder by bits
 * per pixel. Each encoder builds a gray or RGB CGImage, using the ICC bytes as its color space
 * when they are given, adds it at full quality with DPI properties and closes the destination. An
 * optional extra color profile is then inserted into the file. After the native objects are
 * released, the density fields in the JFIF APP0 header are rewritten in place.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using Foundation;
using ImageIO;
using CoreGraphics;
using MobileCoreServices;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;

namespace Elravo.Libraries.Converter {
	class JpegConverter {

        public JpegConverter()
        {
        }

        /// <summary>
        /// bpp must be 1, 8, 24 or 32, and any other value throws ArgumentException. The throw
        /// happens inside the using blocks, so the provider, URL and destination are still
        /// disposed. The encoders' bool results are not examined here.
        /// </summary>
        public void ConvertToJpeg(
            byte[] bytes,
            int width,
            int height,
            int bpp,
            string outputPath,
            int horizontalResolution,
            int verticalResolution,
            byte[] colorProfileBuffer = null,
            ExtraColorProfile extraColorProfile = null)
		{
			// The destination is created for exactly one image, and every encoder adds that single
			// image and then closes the destination itself.
			using (CGDataProvider dataProvider = new CGDataProvider(bytes, 0, bytes.Length))
            using (NSUrl nsUrl = new NSUrl(outputPath, false))
            using (CGImageDestination destination = CGImageDestination.Create(nsUrl, (string)UTType.JPEG, 1))
			{
				switch (bpp)
				{
					case 1:
						Convert1BitGrayData(dataProvider, width, height, destination, horizontalResolution, verticalResolution, colorProfileBuffer);
						break;
					case 8:
                        Convert8BitGrayData(dataProvider, width, height, destination, horizontalResolution, verticalResolution, colorProfileBuffer);
						break;
					// 24 and 32 share one encoder, which derives the row stride and alpha handling
					// from bpp.
					case 24:
						ConvertColorData(dataProvider, width, height, bpp, destination, horizontalResolution, verticalResolution, colorProfileBuffer);
						break;
					case 32:
						ConvertColorData(dataProvider, width, height, bpp, destination, horizontalResolution, verticalResolution, colorProfileBuffer);
						break;
					default:
                        throw new ArgumentException();
				}
                // When an extra profile is given, the density patch runs only when the profile insertion reports success;
                // otherwise outputPath becomes null and the JFIF step is skipped.
                outputPath = extraColorProfile == null || ICCProfileHandlerForJpeg.Insert(outputPath, extraColorProfile.colorColorProfile, extraColorProfile.monoColorProfile) ? nsUrl.Path : null;
			}
            // This runs only after the using blocks end, so the file is reopened for read/write
            // once the destination and URL have been disposed.
            if (!string.IsNullOrEmpty(outputPath))
            {
                UpdateDensityInJFIF(outputPath, horizontalResolution, verticalResolution);
            }
		}

		/// <summary>
		/// Uses 8 bits per component and bpp/8 bytes per pixel, with rows assumed tightly packed.
		/// For example, width 100 at 32 bpp gives 4 * 100 = 400 bytes per row, and the fourth byte
		/// of each pixel is skipped (NoneSkipLast). At 24 bpp the stride is 300 with no alpha.
		/// </summary>
		bool ConvertColorData(CGDataProvider provider, int width, int height, int bpp, CGImageDestination destination, int horizontalResolution, int verticalResolution, byte[] profileBuffer = null)
		{
			var bpc = 8;
			var bpr = bpp / 8;
			// Without profile bytes the color space falls back to generic RGB.
			using (var colorSpace = CreateCGColorSpace(profileBuffer, () => CGColorSpace.CreateGenericRgb()))
			using (var image = new CGImage(width, height, bpc, bpp, bpr * width, colorSpace, bpp == 32 ? CGImageAlphaInfo.NoneSkipLast : CGImageAlphaInfo.None, provider, null, true, CGColorRenderingIntent.Default))
			{
				// A quality of 1.0 requests the least lossy compression, and the DPI keys are
				// added to the same options dictionary.
				var properties = new CGImageDestinationOptions { LossyCompressionQuality = 1.0f };
				properties.Dictionary.SetValueForKey(new NSNumber(horizontalResolution), CGImageProperties.DPIWidth);
				properties.Dictionary.SetValueForKey(new NSNumber(verticalResolution), CGImageProperties.DPIHeight);

				destination.AddImage(image, properties);
				return destination.Close();
			}
		}

		/// <summary>
		/// Uses one byte per pixel, so the stride equals the width: 100 pixels give 100 bytes per
		/// row. Device gray is the fallback color space.
		/// </summary>
		bool Convert8BitGrayData(CGDataProvider provider, int width, int height, CGImageDestination destination, int horizontalResolution, int verticalResolution, byte[] profileBuffer = null)
		{
			using (var colorSpace = CreateCGColorSpace(profileBuffer, () => CGColorSpace.CreateDeviceGray()))
			using (var image = new CGImage(width, height, 8, 8, width, colorSpace, CGImageAlphaInfo.None, provider, null, true, CGColorRenderingIntent.Default))
			{
				var properties = new CGImageDestinationOptions { LossyCompressionQuality = 1.0f };
                properties.Dictionary.SetValueForKey(new NSNumber(horizontalResolution), CGImageProperties.DPIWidth);
                properties.Dictionary.SetValueForKey(new NSNumber(verticalResolution), CGImageProperties.DPIHeight);

				destination.AddImage(image, properties);
				return destination.Close();
			}
		}

		/// <summary>
		/// The stride rounds bits up to whole bytes. For width 10, (10 + 7) / 8 = 2 bytes per row,
		/// and the last 6 bits of each row are padding.
		/// </summary>
		bool Convert1BitGrayData(CGDataProvider provider, int width, int height, CGImageDestination destination,
                                 int horizontalResolution, int verticalResolution, byte[] profileBuffer = null)
        {
            using (var colorSpace = CreateCGColorSpace(profileBuffer, () => CGColorSpace.CreateDeviceGray()))
            using (var image = new CGImage(width, height, 1, 1, (width + 7) / 8, colorSpace, CGImageAlphaInfo.None, provider, null, true, CGColorRenderingIntent.Default))
			{
				var properties = new CGImageDestinationOptions { LossyCompressionQuality = 1.0f };
                properties.Dictionary.SetValueForKey(new NSNumber(horizontalResolution), CGImageProperties.DPIWidth);
                properties.Dictionary.SetValueForKey(new NSNumber(verticalResolution), CGImageProperties.DPIHeight);

				destination.AddImage(image, properties);
                return destination.Close();
			}
        }

		/// <summary>
		/// A null or empty profile uses the caller's default factory. Otherwise the ICC bytes are
		/// wrapped in NSData, which is disposed once the color space exists. The caller owns the
		/// returned color space, and every caller here disposes it with using.
		/// </summary>
		static CGColorSpace CreateCGColorSpace(byte[] profileBuffer, Func<CGColorSpace> createDefaultColorSpace)
		{
			using (var profileData = profileBuffer?.Length > 0 ? NSData.FromArray(profileBuffer) : null)
			{
				return profileData == null ? createDefaultColorSpace() : CGColorSpace.CreateIccData(profileData);
			}
		}

		/// <summary>
		/// Patches the first 18 bytes of the file: SOI (2), APP0 marker (2), segment length (2),
		/// "JFIF\0" (5), version (2), units (1), X density (2) and Y density (2). It returns true
		/// only when the header matched and was rewritten.
		/// </summary>
		bool UpdateDensityInJFIF(string srcPath, int xDPI, int yDPI)
		{
			byte[] FFD8 = { 0xFF, 0xD8 }; //SOI
			byte[] FFE0 = { 0xFF, 0xE0 }; //APP0

			byte[] JFIF = { 0x4a, 0x46, 0x49, 0x46, 0x00 }; //"JFIF0"

			int FFD8Len = FFD8.Length; //SOI size
			// Offsets work out as PreFixLen 2 + 16 = 18, FFE0Index 2, and JFIndex 2 + 2 + 2 = 6,
			// which is past the marker and its length. DensityPos is 6 + 5 + 2 = 13, which skips
			// the version bytes.
			int PreFixLen = ((FFD8.Length) + (16)); //object size
			int FFE0Index = (FFD8.Length); //FFE0 pos
			int JFIndex = ((FFD8.Length) + (FFE0.Length) + (2)); //FFE0+size pos
			int DensityPos = ((JFIndex) + (JFIF.Length) + (2)); //Density pos (unit=0)+(XDensity)+(YDensity)

			// Resolutions are truncated to 16 bits. For example, 300 becomes 0x012C and is later
			// written as 0x01 then 0x2C.
			short x = (short)xDPI;
			short y = (short)yDPI;
            bool writeFlag = false;

			using (var fs = new FileStream(srcPath, FileMode.Open, FileAccess.ReadWrite))
			{
				// preamble + JFIF + Density data(no thumnail)
				byte[] preBuf = new byte[PreFixLen];
				int readSize = fs.Read(preBuf, 0, PreFixLen);

				// The patch applies only when SOI is followed directly by APP0 carrying the JFIF
				// identifier. Any other layout leaves the file untouched and returns false.
				if (preBuf.Take(FFD8.Length).SequenceEqual(FFD8)
				    && preBuf.Skip(FFE0Index).Take(FFE0.Length).SequenceEqual(FFE0)
				    && preBuf.Skip(JFIndex).Take(JFIF.Length).SequenceEqual(JFIF))
                {
					// DPI
					preBuf[DensityPos] = 0x01;// 0x00:No unit/0x01:DPI/0x02:DPC
					// On a little-endian host, GetBytes puts the low byte at index 0, so index 1
					// is taken first to store the value high byte first.
					preBuf[DensityPos + 1] = BitConverter.GetBytes(x)[1];// into big endian
					preBuf[DensityPos + 2] = BitConverter.GetBytes(x)[0];// into big endian
					preBuf[DensityPos + 3] = BitConverter.GetBytes(y)[1];// into big endian
					preBuf[DensityPos + 4] = BitConverter.GetBytes(y)[0];// into big endian
					// The whole 18-byte prefix is rewritten at offset 0, so the file length stays
					// the same.
					fs.Seek(0, System.IO.SeekOrigin.Begin);
					fs.Write(preBuf, 0, PreFixLen);
                    writeFlag = true;
                }
            }
            
            return writeFlag;
		}
	}
}
