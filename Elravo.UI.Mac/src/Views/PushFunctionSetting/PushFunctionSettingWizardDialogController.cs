/*
 * Window controller for the push function setting wizard: after the nib wakes it attaches a window
 * delegate that asks the wizard view model whether the window may close. The content view
 * controller passed to the constructor is kept only so the delegate can reach that view model; the
 * other constructors leave it null.
 */
using System;
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ViewModels.PushFunctionSetting;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
	[Register("PushFunctionSettingWizardDialogController")]
	public class PushFunctionSettingWizardDialogController : ElravoWindowControllerBase
	{
		ElravoViewControllerBase viewController;

		public PushFunctionSettingWizardDialogController (NativeHandle handle) : base (handle)
		{
		}

		[Export("initWithCoder:")]
		public PushFunctionSettingWizardDialogController (NSCoder coder) : base (coder)
		{
		}

		public PushFunctionSettingWizardDialogController () : base ("PushFunctionSettingWizardDialog")
		{
		}

		public PushFunctionSettingWizardDialogController (ElravoViewControllerBase contentViewController, string title) : base("PushFunctionSettingWizardDialog", contentViewController, title)
		{
			viewController = contentViewController;
		}
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();

			// Window の デリゲートの設定
			Window.Delegate = new PushFunctionSettingWizardDialogDelegate(viewController);
		}

		//strongly typed window accessor
		public new PushFunctionSettingWizardDialog Window
		{
			get
			{
				return (PushFunctionSettingWizardDialog)base.Window;
			}
		}
	}

	public class PushFunctionSettingWizardDialogDelegate : NSWindowDelegate
	{
		readonly PushFunctionSettingWizardDialogViewController controller;

		public PushFunctionSettingWizardDialogDelegate(ElravoViewControllerBase viewController)
		{
			// The as cast gives null for any other controller type, and then WindowShouldClose
			// lets the window close.
			controller = viewController as PushFunctionSettingWizardDialogViewController;
		}

		public override bool WindowShouldClose(NSObject sender)
		{
			// CanClose returning false keeps the window open.
			return controller?.ViewModel.CanClose() ?? true;
		}
	}

}
