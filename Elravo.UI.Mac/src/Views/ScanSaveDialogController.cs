/*
 * Window controller for the scan save dialog, marked for MvvmCross content presentation. It
 * forwards every construction path to ElravoWindowControllerBase and exposes its window as the
 * dialog's own type.
 */
using Foundation;
using ObjCRuntime;

using MvvmCross.Platforms.Mac.Presenters.Attributes;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	[MvxContentPresentationAttribute]
	public partial class ScanSaveDialogController : ElravoWindowControllerBase
	{
		#region Constructors

		public ScanSaveDialogController(NativeHandle handle) : base(handle)
		{
		}

		[Export("initWithCoder:")]
		public ScanSaveDialogController(NSCoder coder) : base(coder)
		{
		}

		/// <summary>
		/// Hands the base the fixed name ScanSaveDialog together with the content controller and
		/// window title.
		/// </summary>
		public ScanSaveDialogController(ElravoViewControllerBase contentViewController, string title) : base("ScanSaveDialog", contentViewController, title)
		{
		}

		#endregion

		#region Overrides

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Throws InvalidCastException if the base window is some other window type.
		/// </summary>
		public new ScanSaveDialog Window
		{
			get { return (ScanSaveDialog)base.Window; }
		}

		#endregion
	}
}
