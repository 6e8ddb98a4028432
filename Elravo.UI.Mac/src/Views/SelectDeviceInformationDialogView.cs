/*
 * Root view of the device-information dialog, registered with the Objective-C runtime; both
 * constructors call only an empty Initialize, so all of its behaviour comes from ElravoViewBase.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	[Register("SelectDeviceInformationDialogView")]
	public class SelectDeviceInformationDialogView : ElravoViewBase
	{
		#region Constructors
		public SelectDeviceInformationDialogView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public SelectDeviceInformationDialogView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		void Initialize()
		{
		}
		#endregion
	}
}
