using Foundation;

namespace Elravo.UI.Mac.Views
{
	[Register("MessageDialogViewController")]
	partial class MessageDialogViewController
	{
		[Outlet]
		AppKit.NSImageView DialogImage { get; set; }

		[Outlet]
		AppKit.NSButton FirstButton { get; set; }

		[Outlet]
		AppKit.NSTextField Message { get; set; }

		[Outlet]
		AppKit.NSTextField MessageTitle { get; set; }

		[Outlet]
		AppKit.NSButton SecondButton { get; set; }

		[Outlet]
		Elravo.UI.Mac.Views.Custom.StartButton StartButton { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (DialogImage != null)
			{
				DialogImage.Dispose();
				DialogImage = null;
			}

			if (FirstButton != null)
			{
				FirstButton.Dispose();
				FirstButton = null;
			}

			if (Message != null)
			{
				Message.Dispose();
				Message = null;
			}

			if (MessageTitle != null)
			{
				MessageTitle.Dispose();
				MessageTitle = null;
			}

			if (SecondButton != null)
			{
				SecondButton.Dispose();
				SecondButton = null;
			}

			if (StartButton != null)
			{
				StartButton.Dispose();
				StartButton = null;
			}
		}
	}
}
