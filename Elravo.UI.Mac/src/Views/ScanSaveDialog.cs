/*
 * Window for the scan save dialog. It adds no behavior of its own and passes both native-handle
 * and nib construction straight to ElravoWindowBase.
 */
using Foundation;
using ObjCRuntime;

using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
	public partial class ScanSaveDialog : ElravoWindowBase
	{
		#region Constructors

		public ScanSaveDialog(NativeHandle handle) : base(handle)
		{
		}

		[Export("initWithCoder:")]
		public ScanSaveDialog(NSCoder coder) : base(coder)
		{
		}

		#endregion

		#region Overrides

		public override void AwakeFromNib()
		{
			base.AwakeFromNib();
		}

		#endregion
	}
}
