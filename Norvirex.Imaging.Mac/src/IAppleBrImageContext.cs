/*
 * Disposable drawing surface whose operations follow Core Graphics context calls: state, clipping,
 * transform, fills, antialiasing and text.
 */
using System;
using CoreGraphics;

namespace Norvirex.Imaging
{
	internal interface IAppleBrImageContext : IDisposable
	{
		void Draw(AbstractAppleBrImage drawnImage, CGRect rect);

		void SaveState();
		void RestoreState();

		void ClipToRect(CGRect rect);

		void ConcatCTM(CGAffineTransform matrix);
		void ScaleCTM(nfloat xScale, nfloat yScale);
		/// <summary>
		/// Both callers read GetImage inside their using block, before the context is disposed.
		/// </summary>
		AbstractAppleBrImage GetImage();

		void SetFillColor(CGColor color);
		void FillRect(CGRect rect);

		void SetShouldAntialias(bool shouldAntialias);
		void SetAllowsAntialiasing(bool allowsAntialiasing);

		void DrawString(string str, CGPoint point, IBrFont font);
	}
}
