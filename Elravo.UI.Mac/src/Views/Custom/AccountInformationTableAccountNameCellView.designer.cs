using System.CodeDom.Compiler;
using Foundation;

namespace Elravo.UI.Mac.Views.Custom
{
	[Register ("AccountInformationTableAccountNameCellView")]
	partial class AccountInformationTableAccountNameCellView
	{
		[Outlet]
		AppKit.NSTextField AccountNameLabel { get; set; }

		[Outlet]
		AppKit.NSTextField NoAccountNameLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (AccountNameLabel != null) {
				AccountNameLabel.Dispose ();
				AccountNameLabel = null;
			}

			if (NoAccountNameLabel != null) {
				NoAccountNameLabel.Dispose ();
				NoAccountNameLabel = null;
			}
		}
	}
}
