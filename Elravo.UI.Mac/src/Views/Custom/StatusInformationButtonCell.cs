/*
 * Button cell that centers its image and title together as one block within its bounds. Both rect
 * methods measure the title in a 14-point system font and shift their base rectangles right by the
 * same indent, so the two calculations must stay alike for the image and title to line up. On OS X
 * 10.11 the icon is nudged and drawn at a fixed 14 by 14 size, and the title is rewritten with the
 * main text color.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.Custom
{
	[Register("StatusInformationButtonCell")]
	public class StatusInformationButtonCell : NSButtonCell
	{
		public StatusInformationButtonCell()
		{
		}

		public StatusInformationButtonCell(NativeHandle handle) : base(handle)
		{
		}

		public override CGRect ImageRectForBounds(CGRect theRect)
		{
			CGRect imageRect = base.ImageRectForBounds(theRect);
			CGRect titleRect = base.TitleRectForBounds(theRect);
			NSFont titleFont = NSFont.SystemFontOfSize(14);
			CGSize titleSize = new NSAttributedString(Title, titleFont).Size;
			// The block runs from the image's left edge to the end of the text. Example: bounds
			// 200 wide, image at x 2, title at x 22 and text 60 wide give a block of 80 and an
			// indent of |100 - 40| = 60, so the image moves to x 62.
			nfloat drawStringWidth = titleRect.X - imageRect.X + titleSize.Width;
			double indentO = System.Math.Abs(theRect.Width * 0.5f - drawStringWidth * 0.5f);

			NSOperatingSystemVersion nov = NSProcessInfo.ProcessInfo.OperatingSystemVersion;
			CGRect iconRect;
			if (nov.Major == 10 && nov.Minor == 11)
			{
				// On 10.11 the icon is offset by 4 points on both axes and sized to
				// IconImageSizeOS11 instead of the base size.
				iconRect = new CGRect(new CGPoint(imageRect.X + indentO + 4, imageRect.Y + 4), IconImageSizeOS11);
			}
			else
			{
				iconRect = new CGRect(new CGPoint(imageRect.X + indentO, imageRect.Y), imageRect.Size);
			}

			return iconRect;
		}

		public override CGRect TitleRectForBounds(CGRect theRect)
		{
			CGRect imageRect = base.ImageRectForBounds(theRect);
			CGRect titleRect = base.TitleRectForBounds(theRect);
			NSFont titleFont = NSFont.SystemFontOfSize(14);
			NSAttributedString titleString = new NSAttributedString(Title, titleFont);
			nfloat drawStringWidth = titleRect.X - imageRect.X + titleString.Size.Width;
			double indentO = System.Math.Abs(theRect.Width * 0.5f - drawStringWidth * 0.5f);
			// The title rect is narrowed to the measured text width, keeps the base height and
			// moves by the same indent, so in the example above the title starts at x 82.
			CGSize titleSize = new CGSize(titleString.Size.Width, titleRect.Height);
			CGRect newRect = new CGRect(new CGPoint(titleRect.X + indentO, titleRect.Y), titleSize);

			NSOperatingSystemVersion nov = NSProcessInfo.ProcessInfo.OperatingSystemVersion;
			if (nov.Major == 10 && nov.Minor == 11)
			{
				// OSX 10.11では左寄せになるため、中央寄せになるように属性を書き換える
				NSMutableAttributedString centerString = new NSMutableAttributedString(Title);
				centerString.AddAttribute(NSStringAttributeKey.ForegroundColor, ColorUtil.ConvertNSColorFromString(Elravo.UI.Resources.PCL.OEM.Controls.Colors.MainText), new NSRange(0, titleString.Length));
				centerString.AddAttribute(NSStringAttributeKey.Font, NSFont.SystemFontOfSize(NSFont.SystemFontSize), new NSRange(0, titleString.Length));
				// On 10.11, every layout query for the title rect also resets AttributedTitle.
				this.AttributedTitle = centerString;
			}

			return newRect;
		}

		private static readonly CGSize IconImageSizeOS11 = new CGSize(14, 14);
	}
}
