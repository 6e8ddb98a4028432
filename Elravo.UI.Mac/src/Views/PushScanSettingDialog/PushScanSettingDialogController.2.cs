/*
 * Window controller for the push scan settings, built from a content view controller and a title,
 * with the fixed name "PushScanSettingDialog" passed to ElravoWindowControllerBase; it exposes its
 * window typed as PushScanSettingDialog.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushScanSettingDialog
{
	[Register("PushScanSettingDialogController")]
	public partial class PushScanSettingDialogController : ElravoWindowControllerBase
	{

		public PushScanSettingDialogController(IntPtr handle) : base(handle)
		{
		}

		[Export("initWithCoder:")]
		public PushScanSettingDialogController(NSCoder coder) : base(coder)
		{
		}
		public PushScanSettingDialogController(ElravoViewControllerBase contentViewController, string title) : base("PushScanSettingDialog", contentViewController, title)
		{
		}

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

		/// <summary>
		/// The cast throws InvalidCastException if the base window has any other type.
		/// </summary>
		public new PushScanSettingDialog Window { get { return (PushScanSettingDialog)base.Window; } }
	}
}
