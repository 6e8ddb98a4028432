/*
 * Turns a fax page into pure black and white and draws a one-line fax header, leaving image
 * conversion, drawing contexts, fonts and text measuring to subclasses. Binarization copies the
 * source CGImage's bytes and rewrites each 4-byte group as opaque black or white. It then builds a
 * new CGImage with the source's geometry and bitmap flags. AbstractAppleBrImage.GetColorFormat
 * supplies the byte layout and whether alpha is premultiplied. The header is filled white and gets
 * three black strings on one line: left, centred and right.
 */
using System;
using CoreGraphics;
using Foundation;
using Norvirex.IO;

namespace Norvirex.Imaging
{
	internal abstract class AbstractAppleBrFaxImageCreator : AbstractBrFaxImageCreator
	{
		/// <summary>
		/// Fill colours for the header: white for the background, black for the text.
		/// </summary>
		readonly CGColor White = new CGColor(1.0f, 1.0f, 1.0f);
		readonly CGColor Black = new CGColor(0.0f, 0.0f, 0.0f);

		/// <summary>
		/// Hooks supplied by subclasses: converting between IBrImage and CGImage, making a drawing
		/// context of a given size, measuring text and choosing the header font.
		/// </summary>
		protected abstract CGImage GetCGImage(IBrImage image);
		protected abstract IBrImage CreateBrImage(CGImage cgimage);
		protected abstract IAppleBrImageContext CreateImageContext(CGSize size);
		protected abstract CGSize GetSizeFromString(string str, IBrFont font);
		protected abstract IBrFont CreateFaxTextFont();

		/// <summary>
		/// Pixels whose max plus min of R, G and B falls below twice bwThreshold turn black, all
		/// others white, and every alpha byte becomes 255. With bwThreshold 128, (50, 60, 70) gives
		/// 70 + 50 = 120 &lt; 256, so black; (100, 150, 200) gives 300, so white.
		/// </summary>
		protected override IBrImage CreateSimpleBinarizedFaxImage(IBrImage faxBaseImage, int bwThreshold)
		{
			#region Get Info, Data
			using(var cgimage = GetCGImage(faxBaseImage))
			{
				int width = (int)cgimage.Width;
				int height = (int)cgimage.Height;
				int bitsPerComponent = (int)cgimage.BitsPerComponent;
				int bitsPerPixel = (int)cgimage.BitsPerPixel;
				int bytesPerRow = (int)cgimage.BytesPerRow;
				var colorSpace = cgimage.ColorSpace;
				var bitmapInfo = cgimage.BitmapInfo;
				bool shouldInterpolate = cgimage.ShouldInterpolate;
				var renderingIntent = cgimage.RenderingIntent;
				var alphaType = AbstractAppleBrImage.BrColorAlphaType.Normal;
				// Must run before the switch below; it also sets alphaType, which isPremultied
				// is read from.
				var format = AbstractAppleBrImage.GetColorFormat(cgimage, ref alphaType);
				bool isPremultied = alphaType == AbstractAppleBrImage.BrColorAlphaType.Premultiplied;
				int offsetR, offsetA;
				switch(format)
				{
				// Only the max and min of the three colour bytes are used, so formats that differ
				// only in R/B order share offsets: alpha first with colours at 1..3, or colours at
				// 0..2 with alpha at 3.
				case BrPixels.BrColorFormat.ARGB8888:
				case BrPixels.BrColorFormat.ABGR8888:
					offsetR = 1; offsetA = 0; break;
				case BrPixels.BrColorFormat.BGRA8888:
				case BrPixels.BrColorFormat.RGBA8888:
					offsetR = 0; offsetA = 3; break;
				default:
					throw new ArgumentException("arg faxBaseImage has unsupported ColorFormat: " + format.ToString());
				}

				byte[] byteArray;
				using(var dataProvider = cgimage.DataProvider)
				{
					using(var nsdata = dataProvider.CopyData())
					{
						// The bytes are copied into a managed array, so the edits below leave
						// faxBaseImage untouched.
						byteArray = nsdata.ToArray();
					}
				}
				#endregion

				#region Binarization
				int bw2 = bwThreshold * 2;
				for(int y = 0; y < height; ++y)
				{
					// x steps through bytes, not pixels, so every 4-byte group up to BytesPerRow
					// is rewritten, row padding included.
					for(int x = 0; x < bytesPerRow; x += 4)
					{
						int offset = (y * bytesPerRow) + x;
						int ai = offset + offsetA;
						int ri = offset + offsetR;
						int gi = offset + offsetR + 1;
						int bi = offset + offsetR + 2;

						byte a = byteArray[ai];
						byte r = byteArray[ri];
						byte g = byteArray[gi];
						byte b = byteArray[bi];

						byte tmpMax = (r > g) ? r : g;
						tmpMax = (tmpMax > b) ? tmpMax : b;

						byte tmpMin = (r < g) ? r : g;
						tmpMin = (tmpMin < b) ? tmpMin : b;

						// For premultiplied data the colour bytes are scaled by alpha, so the
						// threshold is scaled too (bw2 times alpha as a fraction of 255).
						int threshold = isPremultied ? (bw2 * a / 255) : bw2;

						if((tmpMax + tmpMin) < threshold)
						{
							byteArray[ai] = 255;
							byteArray[ri] = 0;
							byteArray[gi] = 0;
							byteArray[bi] = 0;
						}
						else
						{
							byteArray[ai] = 255;
							byteArray[ri] = 255;
							byteArray[gi] = 255;
							byteArray[bi] = 255;
						}
					}
				}
				#endregion

				#region Create CG
				var binarizedDataProvider = new CGDataProvider(byteArray, 0, byteArray.Length);
				// The new image has the source's width, height, bit depths, stride, colour space
				// and bitmap flags, so the edited bytes are read in the layout they were copied
				// from.
				var binarizedImage = new CGImage(width, height, bitsPerComponent, bitsPerPixel, bytesPerRow, colorSpace, bitmapInfo, binarizedDataProvider, null, shouldInterpolate, renderingIntent);

				return CreateBrImage(binarizedImage);
				#endregion
			}
		}

		/// <summary>
		/// Header height is 30 units scaled by fontScaleY, so 2.0 gives 60; the returned float is
		/// that height.
		/// </summary>
		protected override Tuple<IBrImage, float> CreateCustomHeader(int width, BrFaxImageHeaderInfo headerInfo, float fontScaleY)
		{
			int height = (int)(30.0f * fontScaleY);
			var rect = new CGRect(0, 0, width, height);

			AbstractAppleBrImage headerImage;
			using(var context = CreateImageContext(rect.Size))
			{
				context.SetFillColor(White);
				context.FillRect(rect);
				// Text is stretched only vertically; the header keeps the page width passed in.
				if(fontScaleY != 1.0f)
				{
					context.ScaleCTM(1.0f, fontScaleY);
				}

				var font = CreateFaxTextFont();
				context.SetFillColor(Black);
				// With antialiasing off, glyph edges stay pure black on white instead of grey.
				context.SetShouldAntialias(false);
				context.SetAllowsAntialiasing(false);
				const float padding = 0.0f;
				float x;
				const float y = 0.0f;

				// Draw Sender Address and Date
				string dateAndId = CreateDateAndIdString(headerInfo);
				x = padding;
				context.DrawString(dateAndId, new CGPoint(x, y), font);

				// Draw Senser Number
				string senderNumber = headerInfo.SenderName;
				var size = GetSizeFromString(senderNumber, font);
				// Centred: for width 1728 and text 200 wide, x = (1728 - 200) / 2 = 764.
				x = ((float)width - (float)size.Width) / 2.0f;
				context.DrawString(senderNumber, new CGPoint(x, y), font);

				// Draw Page Number
				string pageNum = headerInfo.Page;
				size = GetSizeFromString(pageNum, font);
				// Right-aligned, so the text ends at the right edge minus padding.
				x = width - ((float)size.Width + padding);
				context.DrawString(pageNum, new CGPoint(x, y), font);

				headerImage = context.GetImage();
			}
			// The context's image is wrapped again through the environment's image factory from
			// its native object.
			return new Tuple<IBrImage, float>(Norvirex.Environment.Current.ImageFactory.CreateImageObject(headerImage.GetNativeImageObject()), (float)height);
		}

		#region Private Methods

		/// <summary>
		/// Leading space, Date, eight spaces, then SenderAddress: Date "D" and address "A" give " D
		/// A".
		/// </summary>
		private string CreateDateAndIdString(BrFaxImageHeaderInfo headerInfo)
		{
			return " " + headerInfo.Date + "        " + headerInfo.SenderAddress;
		}

		#endregion

		/// <summary>
		/// Protected, so only subclasses construct it.
		/// </summary>
		protected AbstractAppleBrFaxImageCreator()
		{
		}
	}
}
