using System;
using System.CodeDom.Compiler;
using Foundation;

namespace Elravo.UI.Mac.Views.Custom
{
	[Register ("AccountInformationTableSignInOutCellView")]
	partial class AccountInformationTableSignInOutCellView
	{
		[Outlet]
		AppKit.NSButton SignInButton { get; set; }

		[Outlet]
		AppKit.NSButton SignOutButton { get; set; }

		[Action ("SignInButtonPushed:")]
		partial void SignInButtonPushed (Foundation.NSObject sender);

		[Action ("SignOutButtonPushed:")]
		partial void SignOutButtonPushed (Foundation.NSObject sender);

		void ReleaseDesignerOutlets ()
		{
			if (SignInButton != null) {
				SignInButton.Dispose ();
				SignInButton = null;
			}

			if (SignOutButton != null) {
				SignOutButton.Dispose ();
				SignOutButton = null;
			}
		}
	}
}
