using System;

using AppKit;
using Foundation;
using CoreImage;

namespace Elravo.UI.Mac.Views
{
	[Register("CircleIndicatorDialogView")]
	public partial class CircleIndicatorDialogView : NSView
	{
		#region Constructors

		// Called when created from unmanaged code
		public CircleIndicatorDialogView(IntPtr handle) : base(handle)
		{
			// Both native construction paths run the same empty setup so future shared code has
			// one place.
			Initialize();
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public CircleIndicatorDialogView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

        // Shared initialization code
		void Initialize()
		{
		}

		#endregion
	}
}
