/*
 * Registers the dialog's root view with the Objective-C runtime under its class name, so the nib
 * can build it through either constructor.
 */
using System;

namespace Elravo.UI.Mac.Views
{
	[Foundation.Register("SelectDeviceInformationDialogView")]
	public partial class SelectDeviceInformationDialogView : Elravo.UI.Mac.Views.Base.ElravoViewBase
	{
		public SelectDeviceInformationDialogView (IntPtr handle) : base (handle)
		{
            Initialize();
		}

        [Foundation.Export("initWithCoder:")]
		public SelectDeviceInformationDialogView (Foundation.NSCoder coder) : base (coder)
		{
            Initialize();
		}

        void Initialize()
        {

        }
	}
}
