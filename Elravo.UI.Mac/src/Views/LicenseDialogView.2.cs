using System;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// ライセンス情報のView
	/// </summary>
	[Register("LicenseDialogView")]
	public class LicenseDialogView : ElravoViewBase
	{
		// Called when created from unmanaged code
		public LicenseDialogView(IntPtr handle)
			: base(handle)
		{
			// Both construction paths share Initialize so that setup is added in one place.
			Initialize();
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public LicenseDialogView(NSCoder coder)
			: base(coder)
		{
			Initialize();
		}

		// Shared initialization code
		void Initialize()
		{
		}
	}
}
