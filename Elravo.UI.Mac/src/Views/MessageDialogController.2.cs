using System;

using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	[Register("MessageDialogController")]
	public partial class MessageDialogController : ElravoWindowControllerBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public MessageDialogController(IntPtr handle) : base(handle)
		{
		}
		// Called when created directly from a XIB file
		[Export("initWithCoder:")]
		public MessageDialogController(NSCoder coder) : base(coder)
		{
		}

		/// <summary>
		/// Wraps the given content controller in the window loaded from the "MessageDialog" XIB,
		/// with the given title.
		/// </summary>
		public MessageDialogController(ElravoViewControllerBase contentViewController, string title) : base("MessageDialog", contentViewController, title) { }

		#endregion

		/// <summary>
		/// Typed view of the base window; the cast fails if the loaded window is not a
		/// MessageDialog.
		/// </summary>
		public new MessageDialog Window
		{
			get
			{
				return (MessageDialog)base.Window;
			}
		}
	}
}
