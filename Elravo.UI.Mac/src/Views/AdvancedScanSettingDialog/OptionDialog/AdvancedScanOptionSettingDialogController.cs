using global::AppKit;
using global::Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	/// <summary>
	/// Window controller for the option dialog. The nib name given to the base must match the XIB
	/// file, and the content view controller and title are passed on unchanged.
	/// </summary>
	[Register ("AdvancedScanOptionSettingDialogController")]
	public class AdvancedScanOptionSettingDialogController : ElravoWindowControllerBase
    {
        #region Constructors
        // Called when created from unmanaged code
        public AdvancedScanOptionSettingDialogController (ObjCRuntime.NativeHandle handle) : base (handle)
        {
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public AdvancedScanOptionSettingDialogController(NSCoder coder) : base(coder)
        {
        }

        // Call to load from the XIB/NIB file
        public AdvancedScanOptionSettingDialogController(ElravoViewControllerBase contentViewController,
            string title) : base("AdvancedScanOptionSettingDialog", contentViewController, title)
        {
        }

        #endregion

        #region Override
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        //strongly typed window accessor
        public new AdvancedScanOptionSettingDialog Window
        {
            get
            {
                // The cast throws InvalidCastException if the nib's window is another class.
                return (AdvancedScanOptionSettingDialog)base.Window;
            }
        }
        #endregion
    }
}
