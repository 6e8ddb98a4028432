using AppKit;
using Foundation;


namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts
{
	/// <summary>
	/// View for ColorToneAdjustmentView
	/// </summary>
	public partial class ColorToneAdjustmentView : NSView
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="handle">Handle for NativeObject</param>
		public ColorToneAdjustmentView(ObjCRuntime.NativeHandle handle) : base(handle)
		{
			// Initialize is empty. Both native constructors call it, so any setup added there runs
			// whether the view comes from a handle or a nib.
			this.Initialize();
		}

		/// <summary>
		/// Constructor with coder
		/// </summary>
		/// <param name="coder">Coder</param>
		[Export("initWithCoder:")]
		public ColorToneAdjustmentView(NSCoder coder) : base(coder)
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
