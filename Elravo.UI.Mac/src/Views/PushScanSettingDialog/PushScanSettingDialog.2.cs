/*
 * Window class for the push scan setting dialog that native code can create from a handle or a nib
 * archive; it inherits all behavior from ElravoWindowBase and only forwards AwakeFromNib.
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

using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Services.PushScan;

namespace Elravo.UI.Mac.Views.PushScanSettingDialog
{
	[Register("PushScanSettingDialog")]
	public class PushScanSettingDialog : ElravoWindowBase
	{

		public PushScanSettingDialog(IntPtr handle) : base(handle)
		{
		}

		[Export("initWithCoder:")]
		public PushScanSettingDialog(NSCoder coder) : base(coder)
		{
		}

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}
	}
}
