/*
 * Table cell view that shows a workflow icon built by layering four named images from a
 * LayeredIconDisplayObject: background, frame, mark and body.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Mac.Views.Custom
{
	[Register("WorkflowManagementTableImageCellView")]
	public class WorkflowManagementTableImageCellView : NSTableCellView
	{
		public WorkflowManagementTableImageCellView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public WorkflowManagementTableImageCellView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		private void Initialize()
		{
		}

		public LayeredIconDisplayObject Image
		{
			// Each assignment builds a new composite image; nothing is cached.
			set => WorkflowImaga.Image = CreateWorkflowImage(value);
		}

		private NSImage CreateWorkflowImage(LayeredIconDisplayObject displayObject)
		{
			// Every name must resolve to an image, because each one is used for its size or drawn
			// below.
			NSImage bgImage = NSImage.ImageNamed(displayObject.Background);
			NSImage frameImage = NSImage.ImageNamed(displayObject.Frame);
			NSImage markImage = NSImage.ImageNamed(displayObject.Mark);
			NSImage bodyImage = NSImage.ImageNamed(displayObject.Body);

			// The result takes the background's size, and later draws land on top of earlier ones,
			// so frame, mark and body stack in that order, all at full opacity.
			NSImage imageTest = new NSImage(bgImage.CGImage, bgImage.Size);
			// Drawing between LockFocus and UnlockFocus goes into imageTest, so the two calls must
			// stay paired.
			imageTest.LockFocus();
			// Frame and mark are drawn from the bottom-left origin at their own sizes.
			frameImage.Draw(new CGPoint(0, 0), new CGRect(0, 0, frameImage.Size.Width, frameImage.Size.Height), NSCompositingOperation.SourceOver, 1);
			markImage.Draw(new CGPoint(0, 0), new CGRect(0, 0, markImage.Size.Width, markImage.Size.Height), NSCompositingOperation.SourceOver, 1);
			// The body is centered: a 64 by 64 background and a 32 by 32 body give the point (16,
			// 16).
			CGPoint point = new CGPoint((bgImage.Size.Width - bodyImage.Size.Width) / 2, (bgImage.Size.Height - bodyImage.Size.Height) / 2);
			bodyImage.Draw(point, new CGRect(0, 0, bodyImage.Size.Width, bodyImage.Size.Height), NSCompositingOperation.SourceOver, 1);
			imageTest.UnlockFocus();

			return imageTest;
		}

		[Outlet]
		private NSImageView WorkflowImaga { get; set; }

		private void ReleaseDesignerOutlets()
		{
			if (WorkflowImaga != null)
			{
				WorkflowImaga.Dispose();
				WorkflowImaga = null;
			}
		}
	}
}
