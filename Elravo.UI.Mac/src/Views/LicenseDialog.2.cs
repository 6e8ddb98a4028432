/*
 * Window class for the license dialog, registered as LicenseDialog; both native construction paths
 * and AwakeFromNib simply defer to ElravoWindowBase.
 */
using System;
using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// ライセンス表示ダイアログ(Designerから自動生成される定義)
	/// </summary>
	[Register("LicenseDialog")]
	public class LicenseDialog : ElravoWindowBase
	{
		public LicenseDialog(IntPtr handle) : base(handle)
		{
		}

		[Export("initWithCoder:")]
		public LicenseDialog(NSCoder coder) : base(coder)
		{
		}

        public override void AwakeFromNib()
        {
			base.AwakeFromNib();
        }
    }
}
