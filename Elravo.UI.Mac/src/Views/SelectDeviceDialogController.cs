/*
 * Window controller for the device-selection dialog. Its public constructor hands the
 * SelectDeviceDialog window name, the content view controller and a title to the base class, and
 * Window returns the base window cast to SelectDeviceDialog.
 */
using Elravo.UI.Mac.Views.Base;
using Foundation;
using AppKit;

namespace Elravo.UI.Mac.Views
{
	[Register("SelectDeviceDialogController")]
	public class SelectDeviceDialogController : ElravoWindowControllerBase
	{
		#region Constructors

		public SelectDeviceDialogController(ObjCRuntime.NativeHandle handle) : base(handle) { }

		[Export("initWithCoder:")]
		public SelectDeviceDialogController(Foundation.NSCoder coder) : base(coder) { }

		public SelectDeviceDialogController(ElravoViewControllerBase contentViewController, string title) : base("SelectDeviceDialog", contentViewController, title) { }

		#endregion

		#region Public Methods

		public override void AwakeFromNib() { base.AwakeFromNib(); }

		#endregion

		//strongly typed window accessor
		public new SelectDeviceDialog Window
		{
			get
			{
				// The cast throws if the loaded window is not a SelectDeviceDialog.
				return (SelectDeviceDialog)base.Window;
			}
		}

	}
}
