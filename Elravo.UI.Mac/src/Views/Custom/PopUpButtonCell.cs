/*
 * Pop-up button cell that draws its title in a font settable through the exported TextFont key,
 * falling back to a 16-point bold system font.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
	[Register("PopUpButtonCell")]
	public class PopUpButtonCell : NSPopUpButtonCell
	{
		public bool PointingHandCursorOnHover { get; set; } = true;

		public PopUpButtonCell()
		{
		}

		public PopUpButtonCell(NativeHandle handle) : base(handle)
		{
		}

		[Export("TextFont")]
		private NSFont TextFont { get; set; }

		public override CGRect DrawTitle(NSAttributedString title, CGRect frame, NSView controlView)
		{
			// Works on a mutable copy so the caller's attributed title is left untouched, and
			// replaces the font over the whole range before the base class draws it.
			var normalString = new NSMutableAttributedString(title);
			NSRange fontRange = new NSRange(0, normalString.Length);
			NSFont font = TextFont ?? NSFont.BoldSystemFontOfSize(16);
			normalString.AddAttribute(NSStringAttributeKey.Font, font, fontRange);
			return base.DrawTitle(normalString, frame, controlView);
		}
	}
}
