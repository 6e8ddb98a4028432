/*
 * View class that Cocoa can create from a native handle or a nib archive; both constructors run
 * Initialize, which is empty, so it behaves exactly like ElravoViewBase.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Mac.Views;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using CoreGraphics;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
{
	[Register("AdvancedScanSettingDialogView")]
	public class AdvancedScanSettingDialogView : ElravoViewBase
	{
		public AdvancedScanSettingDialogView(IntPtr handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public AdvancedScanSettingDialogView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		// Shared initialization code
		void Initialize()
		{

		}
	}
}
