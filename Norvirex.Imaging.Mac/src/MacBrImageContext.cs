/*
 * Wraps a CGBitmapContext that uses the shared MacBrImage pixel layout. Callers pass rectangles
 * and points with the origin at the top left. FillRect, ClipToRect and DrawString flip Y against
 * the context height, because Core Graphics puts the origin at the bottom left. GetImage snapshots
 * the current pixels as a MacBrImage.
 */
using System;

using CoreGraphics;
using CoreText;
using CoreImage;

namespace Norvirex.Imaging
{
	class MacBrImageContext : IAppleBrImageContext
	{
		CGBitmapContext _cgcontext;

		public MacBrImageContext(int width, int height)
		{
			// Passing null data lets Core Graphics allocate the pixel buffer, and each row is
			// width * 4 bytes.
			_cgcontext = new CGBitmapContext(null, new nint(width), new nint(height), new nint(MacBrImage.CommonParams.BitsPerComponent), new nint(width * MacBrImage.CommonParams.BytesPerPixel), MacBrImage.CommonParams.ColorSpace, MacBrImage.CommonParams.ImageBitmapFlags);
		}

		public void Draw(AbstractAppleBrImage image, CGRect drawRectOnContext)
		{
			// The current CTM is cancelled with its inverse and replaced by the saved CTM placed
			// between two vertical flips, one over the image height and one over the context
			// height. SaveState and RestoreState keep this change to this single draw.
			_cgcontext.SaveState();
			var tmpTransform = _cgcontext.GetCTM().Copy();
			_cgcontext.ConcatCTM(tmpTransform.Invert());

			CGAffineTransform flippingTransform = CGAffineTransform.MakeIdentity();
			flippingTransform.Scale(1, -1);
			flippingTransform.Translate(0, image.Height);
			flippingTransform.Multiply(tmpTransform);
			flippingTransform.Scale(1, -1);
			flippingTransform.Translate(0, _cgcontext.Height);

			_cgcontext.ConcatCTM(flippingTransform);
			_cgcontext.DrawImage(drawRectOnContext, (CGImage)image.GetNativeImageObject());
			_cgcontext.RestoreState();
		}

		public void SaveState()
		{
			_cgcontext.SaveState();
		}

		public void RestoreState()
		{
			_cgcontext.RestoreState();
		}

		public void ClipToRect(CGRect rect)
		{
			CGRect reverseRect = new CGRect(rect.Location, rect.Size);
			// Flips Y to the bottom-left origin: with a context height of 100, a rect at Y 10 with
			// height 20 becomes Y 70.
			reverseRect.Y = _cgcontext.Height - (rect.Y + rect.Height);
			_cgcontext.ClipToRect(reverseRect);
		}

		public void ConcatCTM(CGAffineTransform matrix)
		{
			_cgcontext.ConcatCTM(matrix);
		}

		public void ScaleCTM(nfloat xScale, nfloat yScale)
		{
			_cgcontext.ScaleCTM(xScale, yScale);
		}

		public AbstractAppleBrImage GetImage()
		{
			return new MacBrImage(_cgcontext.ToImage());
		}

		public void Dispose()
		{
			_cgcontext.Dispose();
		}

		public void SetFillColor(CGColor color)
		{
			_cgcontext.SetFillColor(color);
		}

		public void FillRect(CGRect rect)
		{
			CGRect reverseRect = new CGRect(rect.Location, rect.Size);
			reverseRect.Y = _cgcontext.Height - (rect.Y + rect.Height);
			_cgcontext.FillRect(reverseRect);
		}

		public void SetShouldAntialias(bool shouldAntialias)
		{
			_cgcontext.SetShouldAntialias(shouldAntialias);
		}

		public void SetAllowsAntialiasing(bool allowsAntialiasing)
		{
			_cgcontext.SetAllowsAntialiasing(allowsAntialiasing);
		}

		public void DrawString(string str, CGPoint point, IBrFont font)
		{
			var cgFontWrap = font.GetNativeFont() as CGFont;
			_cgcontext.SelectFont(cgFontWrap.FullName, font.GetFontSize(), CGTextEncoding.MacRoman);
			_cgcontext.SetFillColor(font.GetFontColor());
			_cgcontext.SetTextDrawingMode(CGTextDrawingMode.Fill);
			var transform = _cgcontext.GetCTM();
			var ascentSize = GetAscentSize(font);
			var scalingSize = transform.TransformSize(new CGSize(1, 1));
			var capHeightSize = ascentSize - GetCapHeightSize(font);
			// The unit size under the CTM gives the scale. The text is shifted by (1 / scale - 1)
			// times the gap between ascent and cap height, so a scale of 1 gives no shift and a
			// scale of 2 shifts by half the gap in the negative direction.
			scalingSize = new CGSize(((1f / scalingSize.Width) - 1) * capHeightSize, ((1f / scalingSize.Height) - 1) * capHeightSize);
			// Moving down by the ascent turns the top-left point into the baseline, then the CTM
			// maps it and Y is flipped against the context height.
			var drawPoint = transform.TransformPoint(new CGPoint(point.X, point.Y + ascentSize));
			_cgcontext.ShowTextAtPoint(drawPoint.X + scalingSize.Width, (_cgcontext.Height - (nint)(int)drawPoint.Y) + scalingSize.Height, str);
		}

		nfloat GetAscentSize(IBrFont font)
		{
			var cgFont = font.GetNativeFont() as CGFont;
			// Turns the ascent from font units into the font size: an ascent of 800 with 1000
			// units per em at size 30 gives 24.
			return ((float)Math.Abs(cgFont.Ascent) / (float)cgFont.UnitsPerEm) * font.GetFontSize();
		}

		nfloat GetCapHeightSize(IBrFont font)
		{
			var cgFont = font.GetNativeFont() as CGFont;
			return ((float)Math.Abs(cgFont.CapHeight) / (float)cgFont.UnitsPerEm) * font.GetFontSize();
		}
	}
}
