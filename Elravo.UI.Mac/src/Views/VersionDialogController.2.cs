/*
 * Window controller for the version dialog: its content constructor passes the window name
 * "VersionDialog", the content view controller and the title to ElravoWindowControllerBase.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// バージョン表示ダイアログコントローラ(Designerから自動生成される定義)
	/// </summary>
	[Register("VersionDialogController")]
	public class VersionDialogController : ElravoWindowControllerBase
	{
		public VersionDialogController(IntPtr handle) : base(handle)
		{
		}

		[Export("initWithCoder:")]
		public VersionDialogController(NSCoder coder) : base(coder)
		{
		}

		public VersionDialogController(ElravoViewControllerBase contentViewController, string title)
				: base("VersionDialog", contentViewController, title)
		{
		}

		/// <summary>
		/// Casts the base window, so it throws InvalidCastException if that window is not a
		/// VersionDialog.
		/// </summary>
		public new VersionDialog Window
		{
			get { return (VersionDialog)base.Window; }
		}
	}
}
