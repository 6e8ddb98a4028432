using AppKit;
using Foundation;


namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	/// <summary>
	/// View for ContinuousScanView
	/// </summary>
	public partial class ContinuousScanView : NSView
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="handle">Handle for NativeObject</param>
		public ContinuousScanView(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			// Initialize is empty. Both native constructors call it, so setup added there runs for
			// handle and nib creation alike.
			this.Initialize();
		}

		/// <summary>
		/// Constructor with coder
		/// </summary>
		/// <param name="coder">Coder</param>
		[Export("initWithCoder:")]
		public ContinuousScanView(NSCoder coder) : base(coder)
		{
			this.Initialize();
		}

		/// <summary>
		/// Initialize the view
		/// </summary>
		private void Initialize()
		{
		}
	}
}
