/*
 * Supplies the macOS pieces that AbstractAppleBrFaxImageCreator builds on: conversion between
 * CGImage and IBrImage, MacBrImageContext creation, string measuring and a black Arial fax text
 * font.
 */
using System;

using CoreText;
using CoreGraphics;

namespace Norvirex.Imaging
{
	class MacBrFaxImageCreator : AbstractAppleBrFaxImageCreator
	{
		private class MacFaxTextFont : IBrFont
		{
			private readonly string _fontName = "Arial";

			private const float PixelsPerEm = 16f;
			private const float FontSizeOf1Em = 16f;

			public object GetNativeFont()
			{
				return CGFont.CreateWithFontName(_fontName);
			}

			public nfloat GetFontSize()
			{
				var font = CGFont.CreateWithFontName(_fontName);
				// Gives the line height in pixels at 16 pixels per em as (|Descent| + |Ascent|) /
				// UnitsPerEm * 16. The size returned is 16 divided by that height, times 30, so a
				// font whose ascent plus descent equals UnitsPerEm gets 16 / 16 * 30 = 30.
				var PixcelPerInch = (float)(Math.Abs(font.Descent) + Math.Abs(font.Ascent)) / font.UnitsPerEm * PixelsPerEm;
				return (nfloat)(FontSizeOf1Em / PixcelPerInch * 30f);
			}

			public CGColor GetFontColor()
			{
				return new CGColor(0, 0, 0);
			}
		}

		protected override CGImage GetCGImage(IBrImage image)
		{
			return image.GetNativeImageObject() as CGImage;
		}

		protected override IBrImage CreateBrImage(CGImage cgimage)
		{
			return new MacBrImage(cgimage);
		}
		protected override IAppleBrImageContext CreateImageContext(CGSize size)
		{
			return new MacBrImageContext((int)size.Width, (int)size.Height);
		}

		protected override CGSize GetSizeFromString(string str, IBrFont font)
		{
			return str.GetSize(font);
		}
		protected override IBrFont CreateFaxTextFont()
		{
			return new MacFaxTextFont();
		}
	}
}
