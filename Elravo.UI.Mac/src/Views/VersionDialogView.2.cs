using System;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	/// <summary>
	/// バージョン情報のView
	/// </summary>
	[Register("VersionDialogView")]
	public class VersionDialogView : ElravoViewBase
	{
		// Called when created from unmanaged code
		public VersionDialogView(IntPtr handle)
			: base(handle)
		{
			// Both construction paths share Initialize so that setup is added in one place.
			Initialize();
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public VersionDialogView(NSCoder coder)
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
