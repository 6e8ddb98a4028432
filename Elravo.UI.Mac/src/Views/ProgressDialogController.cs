/*
 * Creates the window controller for the progress dialog. It loads the "ProgressDialog" window and
 * hands the given content view controller and title to the base class. Window exposes that window
 * as a ProgressDialog.
 */
using System;

using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	[Register("ProgressDialogController")]
	public partial class ProgressDialogController : ElravoWindowControllerBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public ProgressDialogController(IntPtr handle) : base(handle)
		{
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public ProgressDialogController(NSCoder coder) : base(coder)
		{
		}

		/// <summary>
		/// The name "ProgressDialog" selects the window nib that the base class loads around the
		/// content controller.
		/// </summary>
		public ProgressDialogController(ElravoViewControllerBase contentViewController, string title) : base("ProgressDialog", contentViewController, title) { }

		#endregion

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

		public new ProgressDialog Window
		{
			get
			{
				// The cast throws InvalidCastException if the loaded window is not a
				// ProgressDialog.
				return (ProgressDialog)base.Window;
			}
		}
	}
}
