using System;
using Foundation;
using AppKit;
using System.CodeDom.Compiler;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register("OtherInfomationView")]
	public partial class OtherInfomationView : ElravoViewBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public OtherInfomationView (IntPtr handle) : base (handle)
		{
            // Empty shared setup, called from both the handle and XIB constructors.
            this.Initialize();
           
        }

		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public OtherInfomationView (NSCoder coder) : base (coder)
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
