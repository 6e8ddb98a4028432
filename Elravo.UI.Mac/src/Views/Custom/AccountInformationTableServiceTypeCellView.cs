/*
 * A view that shows a service name and an icon built from a shared background image, with the
 * named service image drawn centered on top. Each time Image is set, the background name is
 * resolved through the IoC container, so IDisplayIconService must be registered before the setter
 * runs.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross;
using ObjCRuntime;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Views.Custom
{
	public partial class AccountInformationTableServiceTypeCellView : NSView
	{
		#region Constructors

		// Called when created from unmanaged code
		public AccountInformationTableServiceTypeCellView (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public AccountInformationTableServiceTypeCellView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Shared initialization code
		void Initialize ()
		{
		}

		#endregion

		public string Name
		{
			set 
			{
				ServiceNameLabel.StringValue = value;
			}
		}

		public string Image
		{
			set
			{
				ServiceImageVIew.Image = CreateIconImage(value);
			}
		}

		private NSImage CreateIconImage(string serviceImage)
		{
			NSImage backgroundImage = NSImage.ImageNamed(Mvx.IoCProvider.Resolve<IDisplayIconService>().GetManagedWorkflowBackground());
			NSImage serviceImageToUse = NSImage.ImageNamed(serviceImage);

			var iconImage = new NSImage(backgroundImage.CGImage, backgroundImage.Size);

			// Drawing between LockFocus and UnlockFocus goes into iconImage, so the service image
			// lands on the copy of the background.
			iconImage.LockFocus();

			// The centering offset is half the size difference. For example, a 48-wide background
			// and a 32-wide service image give an xOffset of 8, while a larger service image gives
			// a negative offset and overhangs both sides.
			var xOffset = (backgroundImage.Size.Width - serviceImageToUse.Size.Width) / 2;
			var yOffset = (backgroundImage.Size.Height - serviceImageToUse.Size.Height) / 2;
			var drawPoint = new CGPoint(xOffset, yOffset);

			serviceImageToUse.Draw(drawPoint, new CGRect(0, 0, serviceImageToUse.Size.Width, serviceImageToUse.Size.Height), NSCompositingOperation.SourceOver, 1.0f);

			iconImage.UnlockFocus();

			return iconImage;
		}
	}
}
