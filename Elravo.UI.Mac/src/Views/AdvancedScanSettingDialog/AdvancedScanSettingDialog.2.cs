/*
 * Window class for the advanced scan setting dialog that Cocoa can create from a native handle or
 * a nib archive; it adds nothing to ElravoWindowBase beyond these constructors.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Extensions;
using CoreGraphics;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
{
	[Register("AdvancedScanSettingDialog")]
	public class AdvancedScanSettingDialog : ElravoWindowBase
	{

		public AdvancedScanSettingDialog(IntPtr handle) : base(handle)
		{
		}

		[Export("initWithCoder:")]
		public AdvancedScanSettingDialog(NSCoder coder) : base(coder)
		{
		}

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}
	}
}
