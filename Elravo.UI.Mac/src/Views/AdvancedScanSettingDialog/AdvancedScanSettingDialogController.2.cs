/*
 * Window controller that builds the dialog from a content view controller and a title through
 * ElravoWindowControllerBase, passing the fixed name "AdvancedScanSettingDialog", and exposes its
 * window typed as AdvancedScanSettingDialog.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
{
	[Register("AdvancedScanSettingDialogController")]
	public partial class AdvancedScanSettingDialogController : ElravoWindowControllerBase
	{

		public AdvancedScanSettingDialogController(IntPtr handle) : base(handle)
		{
		}

		[Export("initWithCoder:")]
		public AdvancedScanSettingDialogController(NSCoder coder) : base(coder)
		{
		}
		public AdvancedScanSettingDialogController(ElravoViewControllerBase contentViewController, string title) : base("AdvancedScanSettingDialog", contentViewController, title)
		{
		}

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

		/// <summary>
		/// Hides base.Window behind a cast: a window of another type throws InvalidCastException,
		/// and a null window stays null.
		/// </summary>
		public new AdvancedScanSettingDialog Window { get { return (AdvancedScanSettingDialog)base.Window; } }
	}
}
