/*
 * Declares the view class that the bleed-through removal nib creates by its registered name; it
 * adds no behavior beyond ElravoViewBase.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Mac.Views.Base;
using Converters = Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// The registered name must match the class name used in the nib, or the nib cannot create this
    /// view.
    /// </summary>
    [Register("BleedThroughRemoveSettingView")]
    public class BleedThroughRemoveSettingView : ElravoViewBase
    {
        public BleedThroughRemoveSettingView(NativeHandle handle) : base(handle) { Initialize(); }

        [Export("initWithCoder:")]
        public BleedThroughRemoveSettingView(NSCoder coder) : base(coder) { Initialize(); }

        /// <summary>
        /// Both constructors call this method, and it is currently empty.
        /// </summary>
        private void Initialize() { }
    }
}
