/*
 * A cell view with a sign-in button and a sign-out button, and IsLoggedIn shows exactly one of
 * them. A button press passes ServiceObject to the SignInAction or SignOutAction callback that the
 * owner supplies, so ServiceObject and both callbacks need to be set before the buttons do
 * anything.
 */
using System;
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using MvvmCross;
using CoreAnimation;
using CoreGraphics;

namespace Elravo.UI.Mac.Views.Custom
{
	public partial class AccountInformationTableSignInOutCellView : NSView
	{
		bool isLoggedIn = false;

		#region Constructors

		// Called when created from unmanaged code
		public AccountInformationTableSignInOutCellView (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public AccountInformationTableSignInOutCellView (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		// Shared initialization code
		void Initialize ()
		{
		}

		#endregion

		public string SignInButtonName
		{
			set
			{
				SignInButton.Title = value;
			}
		}

		public string SignOutButtonImage
		{
			set
			{
				SignOutButton.Image = NSImage.ImageNamed(value);
				// Scaling is set together with the image so that the named image is fitted to the
				// button's size in either direction while keeping its proportions.
				SignOutButton.ImageScaling = NSImageScale.ProportionallyUpOrDown;
			}
		}

		public bool IsLoggedIn
		{
			set
			{
				isLoggedIn = value;
				SignInButton.Hidden = value;
				SignOutButton.Hidden = !value;
			}
		}

		public CloudServiceDisplayObject ServiceObject { get; set; }

		public Action<CloudServiceDisplayObject> SignInAction { private get; set; }

		public Action<CloudServiceDisplayObject> SignOutAction { private get; set; }

		partial void SignInButtonPushed(NSObject sender)
		{
			// When no ServiceObject is assigned, the press is ignored.
			if (ServiceObject != null)
			{
				SignInAction(ServiceObject);
			}
		}

		partial void SignOutButtonPushed(NSObject sender)
		{
			if (ServiceObject != null)
			{
				SignOutAction(ServiceObject);
			}
		}
	}
}
