using System;

using AppKit;
using Foundation;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	[Register("MessageDialogView")]
	public partial class MessageDialogView : ElravoViewBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public MessageDialogView(IntPtr handle) : base(handle)
		{
			// Both native construction paths share one setup method, which does nothing yet.
			Initialize();
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public MessageDialogView(NSCoder coder) : base(coder)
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
