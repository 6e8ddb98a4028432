/*
 * Window controller for the device-information dialog. Its public constructor passes the
 * SelectDeviceInformationDialog window name, a content view controller and a title to
 * ElravoWindowControllerBase, and Window returns the base window cast to that dialog type.
 */
using AppKit;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	[Register("SelectDeviceInformationDialogController")]
	public class SelectDeviceInformationDialogController : ElravoWindowControllerBase
	{
		#region Constructors

		public SelectDeviceInformationDialogController(ObjCRuntime.NativeHandle handle) : base(handle) { }

		[Export("initWithCoder:")]
		public SelectDeviceInformationDialogController(Foundation.NSCoder coder) : base(coder) { }

		public SelectDeviceInformationDialogController(ElravoViewControllerBase contentViewController, string title) : base("SelectDeviceInformationDialog", contentViewController, title) { }

		#endregion
		//strongly typed window accessor
		public new SelectDeviceInformationDialog Window
		{
			get
			{
				return (SelectDeviceInformationDialog)base.Window;
			}
		}
	}
}
