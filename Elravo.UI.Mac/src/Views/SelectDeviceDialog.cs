/*
 * Window class for the device-selection dialog; it adds nothing to ElravoWindowBase beyond the
 * constructors the runtime needs to create it from a nib or a native handle.
 */
using Elravo.UI.Mac.Views.Base;
namespace Elravo.UI.Mac.Views
{
	[Foundation.Register("SelectDeviceDialog")]
	public class SelectDeviceDialog : ElravoWindowBase
	{

		public SelectDeviceDialog(ObjCRuntime.NativeHandle handle) : base(handle)
		{ }

		[Foundation.Export("initWithCoder:")]
		public SelectDeviceDialog(Foundation.NSCoder coder) : base(coder)
		{ }

		#region Public Methods

		public override void AwakeFromNib() { base.AwakeFromNib(); }

		#endregion
	}
}
