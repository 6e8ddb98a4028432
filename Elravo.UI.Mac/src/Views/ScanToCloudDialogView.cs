/*
 * NSView subclass registered with the Objective-C runtime as ScanToCloudDialogView. Both
 * constructors call an empty Initialize, so it adds nothing to NSView's behaviour.
 */
using Foundation;
using ObjCRuntime;
using AppKit;

namespace Elravo.UI.Mac.Views
{
	[Register("ScanToCloudDialogView")]
	public class ScanToCloudDialogView : NSView
	{
		#region Constructors

		public ScanToCloudDialogView(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public ScanToCloudDialogView(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		void Initialize() { }
		#endregion
	}
}
