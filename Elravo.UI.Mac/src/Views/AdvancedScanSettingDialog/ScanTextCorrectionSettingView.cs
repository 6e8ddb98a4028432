/*
 * Defines the text correction settings page: a registered NSView and a controller that sets the
 * conditions label from a localized string and stacks child setting views. The
 * BWThresholdAdjustment view is added before the TextEnhancement view, each only when the view
 * model's matching ShouldShow flag is true, so the top-to-bottom order follows these checks.
 */
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
{
    [Register("ScanTextCorrectionSettingView")]
    public class ScanTextCorrectionSettingView : NSView
    {
        public ScanTextCorrectionSettingView(NativeHandle handle) : base(handle) => Initialize();

        [Export("initWithCoder:")]
        public ScanTextCorrectionSettingView(NSCoder coder) : base(coder) => Initialize();

        void Initialize()
        {
        }
    }

    [Register("ScanTextCorrectionSettingViewController")]
    public partial class ScanTextCorrectionSettingViewController : ElravoViewControllerBase
    {
        public ScanTextCorrectionSettingViewController(NativeHandle handle) : base(handle) => Initialize();

        [Export("initWithCoder:")]
        public ScanTextCorrectionSettingViewController(NSCoder coder) : base(coder) => Initialize();

        public ScanTextCorrectionSettingViewController() : base("ScanTextCorrectionSettingView", NSBundle.MainBundle) => Initialize();

        void Initialize()
        {
        }

        public new ScanTextCorrectionSettingView View => (ScanTextCorrectionSettingView)base.View;

        public new ScanTextCorrectionSettingViewModel? ViewModel
        {
            get => (ScanTextCorrectionSettingViewModel?)base.ViewModel;
            set => base.ViewModel = value;
        }

        /// <summary>
        /// Marks this as a page embedded in the dialog rather than a dialog of its own.
        /// </summary>
        protected override bool IsDialogViewController => false;

        protected override void InitializeViews()
        {
            // The label text comes from the localized string resources, overriding whatever text
            // the nib holds.
            ConditionsLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_TEXT_CORRECTION_MESSAGE;

            // When both flags are false, the stack stays empty and only the conditions label
            // shows.
            if (ViewModel!.ShouldShowBWThresholdAdjustment)
            {
                var viewController = ViewUtil.CreateViewController<BWThresholdAdjustmentViewModel, BWThresholdAdjustmentViewController>();
                viewController.ViewModel = ViewModel.BWThresholdAdjustmentViewModel;
                // Turns off autoresizing-mask constraints so the stack view's Auto Layout
                // constraints alone place and size the child view.
                viewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(viewController.View, NSStackViewGravity.Top);
            }

            if (ViewModel.ShouldShowTextEnhancement)
            {
                var viewController = ViewUtil.CreateViewController<TextEnhancementViewModel, TextEnhancementViewController>();
                viewController.ViewModel = ViewModel.TextEnhancementViewModel;
                viewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(viewController.View, NSStackViewGravity.Top);
            }
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<ScanTextCorrectionSettingViewController, ScanTextCorrectionSettingViewModel>();
            bindingSet.Apply();
        }
    }
}
