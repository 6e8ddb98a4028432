using System;

using AppKit;
using Foundation;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;

namespace Elravo.UI.Mac.Views
{
	[Register("ProgressView")]
	public partial class ProgressView : ElravoViewBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public ProgressView(IntPtr handle) : base(handle)
		{
			// Both native construction paths share one setup method, which does nothing yet.
			Initialize();
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public ProgressView(NSCoder coder) : base(coder)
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
