using System;
using Elravo.UI.Mac.Views.Base;
using Foundation;

namespace Elravo.UI.Mac.Views
{
	[Register("ProgressDialog")]
	public partial class ProgressDialog : ElravoWindowBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public ProgressDialog(IntPtr handle) : base(handle)
		{
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public ProgressDialog(NSCoder coder) : base(coder)
		{
		}
		#endregion

		/// <summary>
		/// Window for the progress dialog; it adds nothing beyond the base window and the XIB
		/// registration name.
		/// </summary>
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}
	}
}
