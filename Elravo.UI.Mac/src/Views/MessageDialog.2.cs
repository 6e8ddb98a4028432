using System;
using Elravo.UI.Mac.Views.Base;
using Foundation;

namespace Elravo.UI.Mac.Views
{
	[Register("MessageDialog")]
	public partial class MessageDialog : ElravoWindowBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public MessageDialog(IntPtr handle) : base(handle)
		{
		}

		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public MessageDialog(NSCoder coder) : base(coder)
		{
		}

		#endregion

		/// <summary>
		/// Window for the message dialog; it adds nothing beyond the base window and the XIB
		/// registration name.
		/// </summary>
		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}
	}
}
