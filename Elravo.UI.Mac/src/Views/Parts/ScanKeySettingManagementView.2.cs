using System;
using Foundation;
using AppKit;
using System.CodeDom.Compiler;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register("ScanKeySettingManagementView")]
	public partial class ScanKeySettingManagementView : ElravoViewBase
    {
		#region Constructors

		// Called when created from unmanaged code
		public ScanKeySettingManagementView(IntPtr handle) : base(handle)
		{
            // The body is empty; the call keeps both creation paths, native handle and XIB,
            // running the same setup.
            this.Initialize();

        }

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public ScanKeySettingManagementView(NSCoder coder) : base(coder)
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
