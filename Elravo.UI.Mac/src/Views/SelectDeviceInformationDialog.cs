/*
 * Window class for the device-information dialog, registered with the Objective-C runtime; it only
 * forwards construction to ElravoWindowBase and keeps the base AwakeFromNib behaviour.
 */
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	[Foundation.Register("SelectDeviceInformationDialog")]
	public class SelectDeviceInformationDialog : ElravoWindowBase
	{
		#region Constructors

		public SelectDeviceInformationDialog(ObjCRuntime.NativeHandle handle) : base(handle) { }

		[Foundation.Export("initWithCoder:")]
		public SelectDeviceInformationDialog(Foundation.NSCoder coder) : base(coder) { }

		#endregion

		#region Public Methods

		public override void AwakeFromNib() { base.AwakeFromNib(); }

		#endregion
	}
}
