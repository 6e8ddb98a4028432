/*
 * Window controller for the license dialog: its content constructor passes the window name
 * "LicenseDialog", the content view controller and the title to ElravoWindowControllerBase.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// ライセンス表示ダイアログコントローラ(Designerから自動生成される定義)
	/// </summary>
	[Register("LicenseDialogController")]
	public class LicenseDialogController : ElravoWindowControllerBase
	{
		public LicenseDialogController(IntPtr handle) : base(handle)
		{
		}

		[Export("initWithCoder:")]
		public LicenseDialogController(NSCoder coder) : base(coder)
		{
		}

		public LicenseDialogController(ElravoViewControllerBase contentViewController, string title)
				: base("LicenseDialog", contentViewController, title)
		{
		}

		/// <summary>
		/// Casts the base window, so it throws InvalidCastException if that window is not a
		/// LicenseDialog.
		/// </summary>
		public new LicenseDialog Window
		{
			get { return (LicenseDialog)base.Window; }
		}
	}
}
