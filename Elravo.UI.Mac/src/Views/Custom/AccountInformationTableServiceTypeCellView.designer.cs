using System.CodeDom.Compiler;
using Foundation;

namespace Elravo.UI.Mac.Views.Custom
{
	[Register ("AccountInformationTableServiceTypeCellView")]
	partial class AccountInformationTableServiceTypeCellView
	{
		[Outlet]
		AppKit.NSImageView ServiceImageVIew { get; set; }

		[Outlet]
		AppKit.NSTextField ServiceNameLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (ServiceImageVIew != null) {
				ServiceImageVIew.Dispose ();
				ServiceImageVIew = null;
			}

			if (ServiceNameLabel != null) {
				ServiceNameLabel.Dispose ();
				ServiceNameLabel = null;
			}
		}
	}
}
