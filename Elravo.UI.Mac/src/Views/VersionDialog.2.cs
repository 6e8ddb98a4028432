/*
 * Window class for the version dialog, registered as VersionDialog; both native construction paths
 * and AwakeFromNib simply defer to ElravoWindowBase.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// バージョン表示ダイアログ(Designerから自動生成される定義)
	/// </summary>
	[Register("VersionDialog")]
	public class VersionDialog : ElravoWindowBase
	{
		public VersionDialog(IntPtr handle) : base(handle)
		{
		}

		[Export("initWithCoder:")]
		public VersionDialog(NSCoder coder) : base(coder)
		{
		}

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}
	}
}
