/*
 * Font for drawing text: native object, size and colour.
 */
using System;
using CoreGraphics;

namespace Norvirex.Imaging
{
	internal interface IBrFont
	{
		object GetNativeFont();
		nfloat GetFontSize();
		CGColor GetFontColor();
	}
}
