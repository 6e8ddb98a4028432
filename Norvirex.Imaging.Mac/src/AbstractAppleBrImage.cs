/*
 * Apple-platform image base that implements pixel extraction, grayscale conversion,
 * brightness/contrast and transformed drawing on top of abstract hooks for CGImage/CIImage access,
 * context creation, ConvertImage and Replace. Every pixel path reads 32-bit CGImage data.
 * GetColorFormat turns bitmap flags and byte order into a BrColorFormat and an alpha kind, and
 * BrPixels.QuantumIndex gives each channel's byte offset within a pixel. Work is done on a copied
 * byte array. Editing methods finish by passing a newly built image to Replace. Where alpha is
 * dropped, transparency is blended onto white.
 */
using System;
using System.IO;
using CoreGraphics;
using Foundation;
using CoreImage;

namespace Norvirex.Imaging
{
	internal abstract class AbstractAppleBrImage : IBrImage, IDisposable
	{
		/// <summary>
		/// How the alpha byte of a 32-bit pixel is read: Premultiplied means colours are already
		/// multiplied by alpha, Skip means the alpha byte is ignored and the pixel counts as
		/// opaque, Normal covers every other flag.
		/// </summary>
		internal enum BrColorAlphaType
		{
			Normal,
			Premultiplied,
			Skip,
		}

		/// <summary>
		/// Carries a source CGImage's geometry and flags alongside an edited copy of its bytes, so
		/// CreateCGImage can rebuild an image with the same layout; pixelPtr must be set before
		/// that call.
		/// </summary>
		class CGImageCreator
		{
			public byte[] pixelPtr;
			public int width;
			public int height;
			public int bytesPerRow;
			public int bitsPerPixel;
			public int bitsPerComponent;
			public CGColorSpace colorSpace;
			public CGBitmapFlags bitmapFlags;
			public bool shouldInterpolate;
			public CGColorRenderingIntent renderingIntent;

			public CGImage CreateCGImage()
			{
				// The whole array backs the new image, and no decode array is passed.
				var provider = new CGDataProvider(pixelPtr, 0, pixelPtr.Length);
				return new CGImage(width, height, bitsPerComponent, bitsPerPixel, bytesPerRow, colorSpace, bitmapFlags, provider, null, shouldInterpolate, renderingIntent);
			}
		}

		/// <summary>
		/// White, the colour transparent pixels are blended onto whenever alpha is flattened.
		/// </summary>
		private const byte BackGroundGrayscaleColor = 0xFF;

		/// <summary>
		/// GetCIImage may return null; DrawTransformedImage then wraps GetCGImage instead.
		/// </summary>
		protected abstract CGImage GetCGImage();
		protected abstract CIImage GetCIImage();
		protected abstract CGSize GetCGSize();
		protected abstract IAppleBrImageContext CreateImageContext();
		protected abstract AbstractAppleBrImage ConvertImage(CIImage ciImage);
		protected abstract AbstractAppleBrImage ConvertImage(CGImage cgImage);

		public abstract int Width { get; }
		public abstract int Height { get; }

		public abstract object GetNativeImageObject();

		public abstract void Replace(IBrImage newImage);

		/// <summary>
		/// Composites drawnImage onto this image: this image is redrawn as the background, then
		/// drawnImage, optionally colour-filtered, is drawn through affineMatrix and clipped to
		/// clipRect, and the result replaces this image's content. drawnImage must be an
		/// AbstractAppleBrImage or the cast throws.
		/// </summary>
		public void DrawTransformedImage(IBrImage drawnImage, BrAffineMatrix affineMatrix, BrRectangle clipRect = null, BrColorMatrix colorMatrix = null)
		{
			var drawnNativeImage = (AbstractAppleBrImage)drawnImage;
			var drawnSize = drawnNativeImage.GetCGSize();
			bool disposeGCImage = false;

			var drawnRect = new CGRect(new CGPoint(0, 0), drawnSize);


			// Matrix elements map in order A, B, C, D, Tx, Ty onto the Core Graphics affine
			// transform.
			var cgTransform = new CGAffineTransform((nfloat)affineMatrix.A, (nfloat)affineMatrix.B, (nfloat)affineMatrix.C, (nfloat)affineMatrix.D, (nfloat)affineMatrix.Tx, (nfloat)affineMatrix.Ty);

			// コントラストフィルターの作成
			if(colorMatrix != null)
			{
				using(var ciImage = drawnNativeImage.GetCIImage() ?? new CIImage(drawnNativeImage.GetCGImage()))
				{
					// Indices 0-3 of each Br vector are the per-channel weights; index 4 of
					// VectorR, G, B and A together form the bias vector.
					CIColorMatrix filter = new CIColorMatrix
					{
						RVector = new CIVector((nfloat)colorMatrix.VectorR[0], (nfloat)colorMatrix.VectorR[1], (nfloat)colorMatrix.VectorR[2], (nfloat)colorMatrix.VectorR[3]),
						GVector = new CIVector((nfloat)colorMatrix.VectorG[0], (nfloat)colorMatrix.VectorG[1], (nfloat)colorMatrix.VectorG[2], (nfloat)colorMatrix.VectorG[3]),
						BVector = new CIVector((nfloat)colorMatrix.VectorB[0], (nfloat)colorMatrix.VectorB[1], (nfloat)colorMatrix.VectorB[2], (nfloat)colorMatrix.VectorB[3]),
						AVector = new CIVector((nfloat)colorMatrix.VectorA[0], (nfloat)colorMatrix.VectorA[1], (nfloat)colorMatrix.VectorA[2], (nfloat)colorMatrix.VectorA[3]),
						BiasVector = new CIVector((nfloat)colorMatrix.VectorR[4], (nfloat)colorMatrix.VectorG[4], (nfloat)colorMatrix.VectorB[4], (nfloat)colorMatrix.VectorA[4])
					};

					filter.Image = ciImage;

					using(var output = filter.OutputImage)
					{
						// The filtered result is a new image owned here, so disposeGCImage marks
						// it for disposal after drawing; the caller's drawnImage is never
						// disposed.
						drawnNativeImage = (AbstractAppleBrImage)ConvertImage(output);
						disposeGCImage = true;
					}
				}
			}
				
			#region Draw Images
			AbstractAppleBrImage dstImage;
			using(var dstContext = CreateImageContext())
			{
				var dstRect = new CGRect(new CGPoint(0, 0), GetCGSize());
				// This image is drawn first at full size so its content stays as the background
				// under drawnImage.
				dstContext.Draw(this, dstRect);

				// The clip and transform hold only between SaveState and RestoreState.
				dstContext.SaveState();

				if(clipRect != null)
				{
					var clip = new CGRect() {
						X = (nfloat)clipRect.X,
						Y = (nfloat)clipRect.Y,
						Width = (nfloat)clipRect.Width,
						Height = (nfloat)clipRect.Height
					};
					// Clipping comes before ConcatCTM, so clipRect is in this image's
					// untransformed coordinates.
					dstContext.ClipToRect(clip);
				}
				dstContext.ConcatCTM(cgTransform);
				// drawnRect sits at the origin, so its placement comes only from the transform.
				dstContext.Draw(drawnNativeImage, drawnRect);

				dstContext.RestoreState();

				dstImage = dstContext.GetImage();
			}

			if(disposeGCImage)
			{
				drawnNativeImage.Dispose();
			}
			#endregion

			this.Replace(dstImage);
		}

		public abstract void SaveTo(Norvirex.IO.IBrFileInfo file, BrImageFormat format, int quality = 80);

		/// <summary>
		/// Returns pixels in dstFormat. The four 4-channel formats are reordered in place in the
		/// copied buffer and keep the source stride. RGB888, BGR888 and Gray8 are written to a new
		/// tightly packed array with transparency flattened onto white. Any other dstFormat throws
		/// NotSupportedException.
		/// </summary>
		public BrPixels GetPixels(BrPixels.BrColorFormat dstFormat = BrPixels.BrColorFormat.ARGB8888)
		{
			byte[] byteArray = null;
			// Overwritten below by the image's actual format.
			var byteColorFormat = dstFormat;
			var alphaType = BrColorAlphaType.Normal;

			#region Get Pixel Data
			var cgimage = this.GetCGImage();
			int stride = (int)cgimage.BytesPerRow;
			// Also sets alphaType, which chooses the branch below; throws unless pixels are 32-bit
			// with an explicit byte order.
			byteColorFormat = GetColorFormat(cgimage, ref alphaType);

			using(var dataProvider = cgimage.DataProvider)
			{
				byteArray = dataProvider.CopyData().ToArray();
			}
			#endregion

			int aIndex, rIndex, gIndex, bIndex;
			{
				var idx = BrPixels.QuantumIndex(byteColorFormat);
				aIndex = idx.A;
				rIndex = idx.R;
				gIndex = idx.G;
				bIndex = idx.B;
			}

			int dstAIndex, dstRIndex, dstGIndex, dstBIndex;
			{
				var idx = BrPixels.QuantumIndex(dstFormat);

				dstAIndex = idx.A;
				dstRIndex = idx.R;
				dstGIndex = idx.G;
				dstBIndex = idx.B;
			}

			int width = this.Width;
			int height = this.Height;

			#region Return different channel order
			// Return if ChannelNum is 4
			switch(dstFormat)
			{
			case BrPixels.BrColorFormat.ARGB8888:
			case BrPixels.BrColorFormat.ABGR8888:
			case BrPixels.BrColorFormat.RGBA8888:
			case BrPixels.BrColorFormat.BGRA8888:
				// Premultiplied colours are divided back by alpha: alpha 128 and stored red 64
				// give 64 * 255 / 128 = 127. Alpha 0 yields black with alpha 0.
				if(alphaType == BrColorAlphaType.Premultiplied)
				// Common : (dstPixel.A == srcPixel.A != 0) && (srcPixel == dstPixel * srcPixel.A)
				{
					for(int h = 0; h < height; ++h)
					{
						for(int w = 0; w < width; ++w)
						{
							// All four bytes of a pixel are read before any is written, so moving
							// channels within the same 4 bytes never overwrites an unread value.
							var offset = stride * h + (4 * w);

							byte alpha = byteArray [offset + aIndex];
							byte red = alpha > 0 ? (byte)(byteArray [offset + rIndex] * 255 / alpha) : (byte)0;
							byte green = alpha > 0 ? (byte)(byteArray [offset + gIndex] * 255 / alpha) : (byte)0;
							byte blue = alpha > 0 ? (byte)(byteArray [offset + bIndex] * 255 / alpha) : (byte)0;

							byteArray[offset + dstAIndex] = alpha;
							byteArray[offset + dstRIndex] = red;
							byteArray[offset + dstGIndex] = green;
							byteArray[offset + dstBIndex] = blue;
						}
					}
				}
				else if(alphaType == BrColorAlphaType.Skip)
				{
					// Skip: the unused alpha byte is set to 255, so the output reads as opaque.
					for(int h = 0; h < height; ++h)
					{
						for(int w = 0; w < width; ++w)
						{
							var offset = stride * h + (4 * w);
							byte alpha = 0xFF;
							byte red = byteArray [offset + rIndex];
							byte green = byteArray [offset + gIndex];
							byte blue = byteArray [offset + bIndex];

							byteArray[offset + dstAIndex] = alpha;
							byteArray[offset + dstRIndex] = red;
							byteArray[offset + dstGIndex] = green;
							byteArray[offset + dstBIndex] = blue;
						}
					}
				}
				else if(dstFormat != byteColorFormat)
				{
					for(int h = 0; h < height; ++h)
					{
						for(int w = 0; w < width; ++w)
						{
							var offset = stride * h + (4 * w);
							byte alpha = byteArray [offset + aIndex];
							byte red = byteArray [offset + rIndex];
							byte green = byteArray [offset + gIndex];
							byte blue = byteArray [offset + bIndex];

							byteArray[offset + dstAIndex] = alpha;
							byteArray[offset + dstRIndex] = red;
							byteArray[offset + dstGIndex] = green;
							byteArray[offset + dstBIndex] = blue;
						}
					}
				}

				// With Normal alpha and matching formats no loop runs, so the copied bytes come
				// back unchanged.
				return new BrPixels(byteArray, width, height, stride, dstFormat);
			}
			#endregion

			#region Return different color format
			// Return if ChannelNum is 3
			if(dstFormat == BrPixels.BrColorFormat.RGB888 ||
				dstFormat == BrPixels.BrColorFormat.BGR888)
				// Common :  srcPixel = dstPixel * dstPixel.A + 255 * (1 - dstPixel.A)
			{
				// Output rows are packed at width * 3 bytes with no padding, unlike the source
				// stride.
				byte[] valArray = new byte[width * height * 3];
				int dstStride = width * 3;

				if(alphaType == BrColorAlphaType.Premultiplied)
				{
					for(int h = 0; h < height; ++h)
					{
						for(int w = 0; w < width; ++w)
						{
							var offset = stride * h + (4 * w);
							double alpha = (double)byteArray [offset + aIndex] / 0xFF;
							// Premultiplied colour already equals colour times alpha, so only the
							// white share is added: alpha 128 (about 0.502) and stored red 64 give
							// 64 + 255 * 0.498, about 191.
							byte red = (byte)(byteArray [offset + rIndex] + BackGroundGrayscaleColor * (1 - alpha));
							byte green = (byte)(byteArray [offset + gIndex] + BackGroundGrayscaleColor * (1 - alpha));
							byte blue = (byte)(byteArray [offset + bIndex] + BackGroundGrayscaleColor * (1 - alpha));
							var val_offset = dstStride * h + (3 * w);

							valArray[val_offset + dstRIndex] = red;
							valArray[val_offset + dstGIndex] = green;
							valArray[val_offset + dstBIndex] = blue;
						}
					}
				}
				else if(alphaType == BrColorAlphaType.Skip)
				{
					for(int h = 0; h < height; ++h)
					{
						for(int w = 0; w < width; ++w)
						{
							var offset = stride * h + (4 * w);
							byte red = byteArray [offset + rIndex];
							byte green = byteArray [offset + gIndex];
							byte blue = byteArray [offset + bIndex];
							var val_offset = dstStride * h + (3 * w);

							valArray[val_offset + dstRIndex] = red;
							valArray[val_offset + dstGIndex] = green;
							valArray[val_offset + dstBIndex] = blue;
						}
					}
				}
				else
				{
					for(int h = 0; h < height; ++h)
					{
						for(int w = 0; w < width; ++w)
						{
							var offset = stride * h + (4 * w);
							double alpha = (double)byteArray [offset + aIndex] / 0xFF;
							// Straight alpha blends colour with white: red 128 at alpha 128 gives
							// 128 * 0.502 + 255 * 0.498, about 191, matching the premultiplied
							// case.
							byte red = (byte)(byteArray [offset + rIndex] * alpha + BackGroundGrayscaleColor * (1 - alpha));
							byte green = (byte)(byteArray [offset + gIndex] * alpha + BackGroundGrayscaleColor * (1 - alpha));
							byte blue = (byte)(byteArray [offset + bIndex] * alpha + BackGroundGrayscaleColor * (1 - alpha));
							var val_offset = dstStride * h + (3 * w);

							valArray[val_offset + dstRIndex] = red;
							valArray[val_offset + dstGIndex] = green;
							valArray[val_offset + dstBIndex] = blue;
						}
					}
				}

				return new BrPixels(valArray, width, height, dstStride, dstFormat);
			}

			// Return if ChannelNum is 1
			if(dstFormat == BrPixels.BrColorFormat.Gray8)
			{
				// One byte per pixel, stride equal to width.
				byte[] valArray = new byte[width * height];
				int dstStride = width;

				if(alphaType == BrColorAlphaType.Premultiplied)
				{
					for(int h = 0; h < height; ++h)
					{
						for(int w = 0; w < width; ++w)
						{
							var offset = stride * h + (4 * w);
							double alpha = (double)byteArray [offset + aIndex] / 0xFF;
							byte red = (byte)(byteArray [offset + rIndex] + BackGroundGrayscaleColor * (1 - alpha));
							byte green = (byte)(byteArray [offset + gIndex] + BackGroundGrayscaleColor * (1 - alpha));
							byte blue = (byte)(byteArray [offset + bIndex] + BackGroundGrayscaleColor * (1 - alpha));
							var val_offset = dstStride * h + w;

							// The luma weights 0.30, 0.59 and 0.11 add up to 1, so white stays
							// 255; the cast truncates.
							valArray[val_offset] = (byte)(red * 0.30 + green * 0.59 + blue * 0.11);
						}
					}
				}
				else if(alphaType == BrColorAlphaType.Skip)
				{
					for(int h = 0; h < height; ++h)
					{
						for(int w = 0; w < width; ++w)
						{
							var offset = stride * h + (4 * w);
							// Skip ignores alpha entirely, so nothing is blended with white.
							byte red = byteArray [offset + rIndex];
							byte green = byteArray [offset + gIndex];
							byte blue = byteArray [offset + bIndex];
							var val_offset = dstStride * h + w;

							valArray[val_offset] = (byte)(red * 0.30 + green * 0.59 + blue * 0.11);
						}
					}
				}
				else
				{
					for(int h = 0; h < height; ++h)
					{
						for(int w = 0; w < width; ++w)
						{
							var offset = stride * h + (4 * w);
							double alpha = (double)byteArray [offset + aIndex] / 0xFF;
							byte red = (byte)(byteArray [offset + rIndex] * alpha + BackGroundGrayscaleColor * (1 - alpha));
							byte green = (byte)(byteArray [offset + gIndex] * alpha + BackGroundGrayscaleColor * (1 - alpha));
							byte blue = (byte)(byteArray [offset + bIndex] * alpha + BackGroundGrayscaleColor * (1 - alpha));
							var val_offset = dstStride * h + w;

							valArray[val_offset] = (byte)(red * 0.30 + green * 0.59 + blue * 0.11);
						}
					}
				}

				return new BrPixels(valArray, width, height, dstStride, dstFormat);
			}

			// Reached for any format other than the four 32-bit ones, the two 24-bit ones and
			// Gray8.
			throw new NotSupportedException(string.Format("It is not supported for {0} to get pixels.", dstFormat.ToString()));
			#endregion
		}

		/// <summary>
		/// Builds a Gray8 buffer by streaming the pixel bytes four at a time. It uses GetPixels'
		/// Gray8 blending onto white, applied to the gray value instead of to each channel, and
		/// clamps through DoubleToByte.
		/// </summary>
		public BrPixels CreateGray8Pixels()
		{
			#region Define stream reading method

			var cgimage = this.GetCGImage();
			int width = (int)cgimage.Width;
			int height = (int)cgimage.Height;
			var alphaType = BrColorAlphaType.Normal;
			var format = GetColorFormat(cgimage, ref alphaType);

			int aIndex, rIndex, gIndex, bIndex;
			{
				var idx = BrPixels.QuantumIndex(format);
				aIndex = idx.A;
				rIndex = idx.R;
				gIndex = idx.G;
				bIndex = idx.B;
			}

			// Pixels are read consecutively, width*height times, skipping any row padding given
			// by BytesPerRow.
			int stride = (int)cgimage.BytesPerRow;
			byte[] valArray = new byte[width * height];

			using(var dataProvider = cgimage.DataProvider)
			{
				using(var nsdata = dataProvider.CopyData())
				{
					using(var stream = nsdata.AsStream())
					{
						byte[] bytes = new byte[4];
						// Common : (dstPixel.A == srcPixel.A != 0) && (srcPixel == dstPixel * srcPixel.A)
						if(alphaType == BrColorAlphaType.Premultiplied)
						{
							for(int i = 0; i < valArray.Length; ++i)
							{
								// For width 10 and stride 48, 8 padding bytes are skipped at the
								// start of each row after the first.
								if(i > 0 && i % width == 0) { for(int p = width * 4; p < stride; ++p) { stream.ReadByte(); } }
								// bytes holds one pixel in source order, so the channel indices
								// from QuantumIndex(format) apply directly.
								stream.Read(bytes, 0, 4);

								var grayscale = (bytes[rIndex] * 0.30) + (bytes[gIndex] * 0.59) + (bytes[bIndex] * 0.11);
								var alpha = ((double)bytes [aIndex]) / 0xFF;
								// Gray from premultiplied colour already includes alpha, so only
								// the white share is added; a fully transparent black pixel
								// becomes 0 + 255 = 255.
								valArray[i] = DoubleToByte(grayscale + (BackGroundGrayscaleColor * (1 - alpha)));
							}
						}
						// Common : srcPixel = dstPixel * dstPixel.A + 255 * (1 - dstPixel.A)
						else
						{
							for(int i = 0; i < valArray.Length; ++i)
							{
								if(i > 0 && i % width == 0) { for(int p = width * 4; p < stride; ++p) { stream.ReadByte(); } }
								stream.Read(bytes, 0, 4);

								var grayscale = (bytes[rIndex] * 0.30) + (bytes[gIndex] * 0.59) + (bytes[bIndex] * 0.11);
								// Skip treats every pixel as opaque (alpha 1.0), so the white term
								// is zero.
								var alpha = alphaType == BrColorAlphaType.Skip ? 1.0 : ((double)bytes [aIndex]) / 0xFF;
								valArray[i] = DoubleToByte((grayscale * alpha) + (BackGroundGrayscaleColor * (1 - alpha)));
							}
						}
						// Output stride equals width; source row padding is not carried over.
						return new BrPixels(valArray, width, height, width, BrPixels.BrColorFormat.Gray8);
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Applies contrast, then brightness, to the R, G and B bytes of a pixel copy, leaving
		/// alpha bytes unchanged, and replaces this image with the result. Replace runs from the
		/// finally block only if a new image was built. If anything earlier throws, the image keeps
		/// its content and the exception propagates.
		/// </summary>
		public void ApplyColorEffect(BrColorEffect effect)
		{
			AbstractAppleBrImage newImage = null;
			try
			{
				CGImageCreator imgCreator;
				// Fixed at 4 because GetColorFormat accepts only 32 bits per pixel.
				int channelCount = 4;
				int rIndex, gIndex, bIndex;

				#region Get Pixels
				using(var image = GetCGImage())
				{
					imgCreator = new CGImageCreator
					{
						width = (int)image.Width,
						height = (int)image.Height,
						bytesPerRow = (int)image.BytesPerRow,
						bitsPerPixel = (int)image.BitsPerPixel,
						bitsPerComponent = (int)image.BitsPerComponent,
						colorSpace = image.ColorSpace,
						bitmapFlags = image.BitmapInfo,
						shouldInterpolate = image.ShouldInterpolate,
						renderingIntent = image.RenderingIntent
					};

					var alphaType = BrColorAlphaType.Normal;
					var colorFormat = GetColorFormat(image, ref alphaType);

					{
						var idx = BrPixels.QuantumIndex(colorFormat);
						rIndex = idx.R;
						gIndex = idx.G;
						bIndex = idx.B;
					}

					using(var dataProvider = image.DataProvider)
					{
						using(var nsdata = dataProvider.CopyData())
						{
							imgCreator.pixelPtr = nsdata.ToArray();
						}
					}
				}
				#endregion

				#region Brightness & Contrast
				bool isContrast = (effect.Contrast != 0);
				bool isBrightness = (effect.Brightness != 0);
				// Brightness is scaled so that 50 maps to +127, and -25 gives -63 after truncation
				// toward zero.
				int revisedBrightValue = (int)(127.0f * (float)effect.Brightness / 50.0f);
				// Contrast c gives (1 + |c|/50) squared for c > 0 and its reciprocal for c < 0: c
				// = 50 gives 4, c = 25 gives 2.25, c = -50 gives 0.25. At c = 0 the ratio is
				// unused.
				float contrastRatio = 1.0f + Math.Abs((float)effect.Contrast / 50.0f);
				if(effect.Contrast > 0)
				{
					contrastRatio = (float)(contrastRatio * contrastRatio);
				}
				else if(effect.Contrast < 0)
				{
					contrastRatio = 1.0f / (contrastRatio * contrastRatio);
				}

				for(int hi = 0; hi < imgCreator.height; hi++)
				{
					for(int wi = 0; wi < imgCreator.width; wi++)
					{
						#region // Set Editted Pixel Value

						var pixPtrOffset = hi * imgCreator.bytesPerRow
							+ wi * channelCount;

						int rPos = pixPtrOffset + rIndex;
						int gPos = pixPtrOffset + gIndex;
						int bPos = pixPtrOffset + bIndex;

						int red = imgCreator.pixelPtr[rPos];
						int green = imgCreator.pixelPtr[gPos];
						int blue = imgCreator.pixelPtr[bPos];

						if(isContrast)
						{
							float resultRed = ((float)red / 255.0f);
							float resultGreen = ((float)green / 255.0f);
							float resultBlue = ((float)blue / 255.0f);

							// Values are centred on mid-grey before scaling: red 200 with ratio 4
							// gives (0.784 - 0.5) * 4 + 0.5 = 1.637, times 255 is 417, clamped to
							// 255.
							resultRed -= 0.5f;
							resultGreen -= 0.5f;
							resultBlue -= 0.5f;

							resultRed = resultRed * contrastRatio;
							resultGreen = resultGreen * contrastRatio;
							resultBlue = resultBlue * contrastRatio;

							resultRed += 0.5f;
							resultGreen += 0.5f;
							resultBlue += 0.5f;

							resultRed = resultRed * 255.0f;
							resultGreen = resultGreen * 255.0f;
							resultBlue = resultBlue * 255.0f;

							red = (int)resultRed;
							green = (int)resultGreen;
							blue = (int)resultBlue;

							// Clamping after contrast and again after brightness keeps each step
							// within 0..255 before the byte cast.
							if(red < 0) { red = 0; } else if(red > 255) { red = 255; }
							if(green < 0) { green = 0; } else if(green > 255) { green = 255; }
							if(blue < 0) { blue = 0; } else if(blue > 255) { blue = 255; }
						}

						if(isBrightness)
						{
							red = red + revisedBrightValue;
							green = green + revisedBrightValue;
							blue = blue + revisedBrightValue;

							if(red < 0) { red = 0; } else if(red > 255) { red = 255; }
							if(green < 0) { green = 0; } else if(green > 255) { green = 255; }
							if(blue < 0) { blue = 0; } else if(blue > 255) { blue = 255; }
						}

						imgCreator.pixelPtr[rPos] = (byte)red;
						imgCreator.pixelPtr[gPos] = (byte)green;
						imgCreator.pixelPtr[bPos] = (byte)blue;

						#endregion
					}
				}
				#endregion

				// Rebuilt from the edited bytes with the source's geometry and flags.
				var newNativeImage = imgCreator.CreateCGImage();
				newImage = (AbstractAppleBrImage)ConvertImage(newNativeImage);
			}
			finally
			{
				if(newImage != null)
				{
					this.Replace(newImage);
				}
			}
		}

		public abstract void Dispose();

		#region private methods

		/// <summary>
		/// Maps a CGImage's bitmap flags to a BrColorFormat and returns the alpha kind through
		/// alphaType. Only 32 bits per pixel with an explicit 32-bit byte order are accepted. The
		/// default byte order, unhandled alpha flags and other depths throw
		/// BadImageFormatException.
		/// </summary>
		internal static BrPixels.BrColorFormat GetColorFormat(CGImage cgImage, ref BrColorAlphaType alphaType)
		{
			if(cgImage.BitsPerPixel != 32)
			{
				throw new System.BadImageFormatException("Support only 32bit color.");
			}

			var alphaFlag = (cgImage.BitmapInfo & CGBitmapFlags.AlphaInfoMask);
			var endianFlag = (cgImage.BitmapInfo & CGBitmapFlags.ByteOrderMask);
			// alphaType is written here, before the byte-order check, so it is already set even
			// when that check throws.
			alphaType = GetAlphaType(alphaFlag);

			bool isLittleEndian;
			switch(endianFlag)
			{
			case CGBitmapFlags.ByteOrder32Little:
				isLittleEndian = true;
				break;
			case CGBitmapFlags.ByteOrder32Big:
				isLittleEndian = false;
				break;
			case CGBitmapFlags.ByteOrderDefault:
			default:
				throw new System.BadImageFormatException(string.Format("unexpected ByteOrder and BitsPerPixel. ByteOrder: {0}, BitsPerPixel: {1}", endianFlag.ToString(), cgImage.BitsPerPixel.ToString()));
			}

			BrPixels.BrColorFormat format;
			switch(alphaFlag)
			{
			case CGBitmapFlags.PremultipliedLast:
			case CGBitmapFlags.NoneSkipLast:
			case CGBitmapFlags.Last:
				// A little-endian 32-bit word is stored byte-reversed, so alpha-last data appears
				// in memory as A, B, G, R, and alpha-first as B, G, R, A.
				if(isLittleEndian)
				{
					format = BrPixels.BrColorFormat.ABGR8888;
				}
				else
				{
					format = BrPixels.BrColorFormat.RGBA8888;
				}
				break;
			case CGBitmapFlags.PremultipliedFirst:
			case CGBitmapFlags.NoneSkipFirst:
			case CGBitmapFlags.First:
				if(isLittleEndian)
				{
					format = BrPixels.BrColorFormat.BGRA8888;
				}
				else
				{
					format = BrPixels.BrColorFormat.ARGB8888;
				}
				break;
			default:
				throw new System.BadImageFormatException("Bad format color.");
			}

			return format;
		}

		/// <summary>
		/// Premultiplied for PremultipliedFirst/Last, Skip for NoneSkipFirst/Last, Normal for every
		/// other flag, including First and Last.
		/// </summary>
		static BrColorAlphaType GetAlphaType(CGBitmapFlags alphaFlag)
		{
			BrColorAlphaType alphaType = BrColorAlphaType.Normal;
			switch(alphaFlag)
			{
				case CGBitmapFlags.PremultipliedFirst:
				case CGBitmapFlags
					.PremultipliedLast:
					alphaType = BrColorAlphaType.Premultiplied;
					break;
				case CGBitmapFlags.NoneSkipFirst:
				case CGBitmapFlags.NoneSkipLast:
					alphaType = BrColorAlphaType.Skip;
					break;
				default:
					break;
			}
			return alphaType;
		}

		/// <summary>
		/// Values of 255 or more become 255; smaller values are truncated, so 254.9 becomes 254.
		/// </summary>
		static byte DoubleToByte(double val)
		{
			return val >= 255 ? (byte)0xFF : (byte)val;
		}

		#endregion
	}
}
