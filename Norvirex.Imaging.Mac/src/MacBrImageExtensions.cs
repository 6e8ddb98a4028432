/*
 * Measures strings for fax text layout and copies affine transforms.
 */
using CoreText;
using CoreGraphics;
using Foundation;

namespace Norvirex.Imaging
{
	static class MacBrImageExtensions
	{
		internal const float PixelsPerEm = 16;

		internal static CGSize GetSize(this string str, IBrFont font)
		{
			var aStr = new NSString(str);
			// Measures with a CTFont made from the CGFont full name at the IBrFont size.
			var ctFont = new CTFont((font.GetNativeFont() as CGFont).FullName, font.GetFontSize());
			var aAttributes = new NSDictionary(AppKit.NSStringAttributeKey.Font, ctFont);
			return aStr.StringSize(aAttributes);
		}

		internal static CGAffineTransform Copy(this CGAffineTransform src)
		{
			CGAffineTransform dst = CGAffineTransform.MakeIdentity();
			// Identity times src equals src, so dst is a copy.
			dst.Multiply(src);
			return dst;
		}
	}
}
