using System;
using Foundation;
using AppKit;
using System.CodeDom.Compiler;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register("UsbDeviceSearchResultView")]
	public partial class UsbDeviceSearchResultView : ElravoViewBase
    {
		#region Constructors

		// Called when created from unmanaged code
		public UsbDeviceSearchResultView(IntPtr handle) : base(handle)
		{
            // Both creation paths go through the same empty Initialize, so setup added there
            // reaches views loaded either way.
            this.Initialize();
        }

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public UsbDeviceSearchResultView(NSCoder coder) : base(coder)
		{
            this.Initialize();
        }

		// Shared initialization code
		void Initialize()
		{
           
        }

		#endregion

    }
}
