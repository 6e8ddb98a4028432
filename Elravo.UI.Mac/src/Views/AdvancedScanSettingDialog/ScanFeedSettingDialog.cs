/*
 * Defines the feed settings page shown inside the advanced scan settings dialog: a registered
 * NSView and a controller that fills its SettingStackView1 outlet with child setting views. For
 * each feature the view model reports as available, InitializeViews creates the matching child
 * controller, hands it the sub view model and adds its view at the top gravity, in the fixed order
 * multi-feed detection, continuous scan, special scan mode, two-in-one scan. A final layout pass
 * settles the stack after the additions.
 */
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog
{
    [Register("ScanFeedSettingView")]
    public class ScanFeedSettingView : NSView
    {
        public ScanFeedSettingView(NativeHandle handle) : base(handle) => Initialize();

        [Export("initWithCoder:")]
        public ScanFeedSettingView(NSCoder coder) : base(coder) => Initialize();

        void Initialize()
        {
        }
    }

    [Register("ScanFeedSettingViewController")]
    public partial class ScanFeedSettingViewController : ElravoViewControllerBase
    {
        public ScanFeedSettingViewController(NativeHandle handle) : base(handle) => Initialize();

        [Export("initWithCoder:")]
        public ScanFeedSettingViewController(NSCoder coder) : base(coder) => Initialize();

        public ScanFeedSettingViewController() : base("ScanFeedSettingView", NSBundle.MainBundle) => Initialize();

        void Initialize()
        {
        }

        public new ScanFeedSettingView View => (ScanFeedSettingView)base.View;

        public new ScanFeedSettingViewModel? ViewModel
        {
            get => (ScanFeedSettingViewModel?)base.ViewModel;
            set => base.ViewModel = value;
        }

        /// <summary>
        /// Marks this as a page embedded in the dialog rather than a dialog of its own.
        /// </summary>
        protected override bool IsDialogViewController => false;

        protected override void InitializeViews()
        {
            // Only features the view model reports as available get a view; a false flag adds
            // nothing to the stack, so no empty gap is left.
            if (ViewModel!.CanMultiFeedDetection)
            {
                var viewController = ViewUtil.CreateViewController<MultiFeedDetectionViewModel, MultiFeedDetectionViewController>();
                viewController.ViewModel = ViewModel.MultiFeedDetectionViewModel;
                // Turns off autoresizing-mask constraints so the stack view's Auto Layout
                // constraints alone place and size the child view.
                viewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(viewController.View, NSStackViewGravity.Top);
            }

            if (ViewModel.CanContinuousScan)
            {
                var viewController = ViewUtil.CreateViewController<ContinuousScanViewModel, ContinuousScanViewController>();
                viewController.ViewModel = ViewModel.ContinuousScanViewModel;
                viewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(viewController.View, NSStackViewGravity.Top);
            }

            if (ViewModel.CanSpecialScanMode)
            {
                var viewController = ViewUtil.CreateViewController<SpecialScanModeViewModel, SpecialScanModeViewController>();
                viewController.ViewModel = ViewModel.SpecialScanModeViewModel;
                viewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(viewController.View, NSStackViewGravity.Top);
            }

            if (ViewModel.CanTwoinoneScan)
            {
                var viewController = ViewUtil.CreateViewController<TwoInOneScanViewModel, TwoInOneScanViewController>();
                viewController.ViewModel = ViewModel.TwoInOneScanViewModel;
                viewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(viewController.View, NSStackViewGravity.Top);
            }

            // Runs layout now so the stack's size reflects every child added above.
            SettingStackView1.LayoutSubtreeIfNeeded();
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<ScanFeedSettingViewController, ScanFeedSettingViewModel>();
            bindingSet.Apply();
        }
    }
}
