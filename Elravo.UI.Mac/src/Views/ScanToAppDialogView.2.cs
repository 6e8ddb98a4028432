/*
 * A view registered with the Objective-C runtime whose two constructors, one for a native handle
 * and one for nib decoding, both run the same Initialize hook.
 */
using System;
using Elravo.UI.Mac.Views.Base;
using Foundation;

namespace Elravo.UI.Mac.Views
{
	[Register("ScanToAppDialogView")]
	public  class ScanToAppDialogView:ElravoViewBase
	{
		public ScanToAppDialogView (IntPtr handle) : base (handle)
		{
            Initialize();
		}

        [Export("initWithCoder:")]
        public ScanToAppDialogView(NSCoder coder)
            : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }

	}
}
