/*
 * Builds the image-correction panel of the advanced scan settings. It shows either a brightness
 * and contrast slider row or the color-tone and error-diffusion tone panels, then appends optional
 * drop-out color, edge enhancement, moire removal and moire filter panels, depending on flags read
 * from the view model. InitializeViews reads the view model, so the view model must be set first.
 * SetBindings ties the slider ranges to view-model limits and subscribes to PropertyChanged.
 * Slider moves write Brightness and Contrast into the view model, notifications push values back
 * to the sliders and labels, and OnWindowClose drops the subscription.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    [Register("ScanImageCorrectionSettingViewController")]
    public class ScanImageCorrectionSettingViewController : ElravoViewControllerBase
    {
        #region Designer outlets declaration
        /// <summary>
        /// Outlets are filled from the nib when it loads. The code below uses them without null
        /// checks, so each must be connected.
        /// </summary>
        [Outlet]
        private NSSlider BrightnessSlider { get; set; }

        [Outlet]
        private NSTextField BrightnessTitle { get; set; }

        [Outlet]
        private NSTextField BrightnessValue { get; set; }

        /// <summary>
        /// Container for the brightness and contrast row. It is placed into SettingStackView1 only
        /// when the view model asks for that row.
        /// </summary>
        [Outlet]
        private NSView BrightnessView { get; set; }

        [Outlet]
        private NSView ColorToneView { get; set; }

        [Outlet]
        private NSSlider ContrastSlider { get; set; }

        [Outlet]
        private NSTextField ContrastTitle { get; set; }

        [Outlet]
        private NSTextField ContrastValue { get; set; }

        /// <summary>
        /// Vertical host for all panels. Views added with top gravity stack in the order
        /// InitializeViews adds them.
        /// </summary>
        [Outlet]
        private NSStackView SettingStackView1 { get; set; }

        /// <summary>
        /// Disposes every outlet that is still set and clears its reference, so a second call finds
        /// them null and does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (BrightnessSlider != null)
            {
                BrightnessSlider.Dispose();
                BrightnessSlider = null;
            }

            if (BrightnessTitle != null)
            {
                BrightnessTitle.Dispose();
                BrightnessTitle = null;
            }

            if (BrightnessValue != null)
            {
                BrightnessValue.Dispose();
                BrightnessValue = null;
            }

            if (BrightnessView != null)
            {
                BrightnessView.Dispose();
                BrightnessView = null;
            }

            if (ColorToneView != null)
            {
                ColorToneView.Dispose();
                ColorToneView = null;
            }

            if (ContrastSlider != null)
            {
                ContrastSlider.Dispose();
                ContrastSlider = null;
            }

            if (ContrastTitle != null)
            {
                ContrastTitle.Dispose();
                ContrastTitle = null;
            }

            if (ContrastValue != null)
            {
                ContrastValue.Dispose();
                ContrastValue = null;
            }

            if (SettingStackView1 != null)
            {
                SettingStackView1.Dispose();
                SettingStackView1 = null;
            }
        }

        #endregion

        /// <summary>
        /// Used when the runtime wraps an existing native object.
        /// </summary>
        public ScanImageCorrectionSettingViewController(NativeHandle handle)
            : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanImageCorrectionSettingViewController(NSCoder coder)
            : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Creates the controller from the nib named ScanImageCorrectionSettingView in the main
        /// bundle.
        /// </summary>
        public ScanImageCorrectionSettingViewController()
            : base("ScanImageCorrectionSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// The nib's root view must be a ScanImageCorrectionSettingView, or this cast throws.
        /// </summary>
        public new ScanImageCorrectionSettingView View
        {
            get { return (ScanImageCorrectionSettingView) base.View; }
        }

        #region ViewModel

        // Need `new` because the base class defines related ViewModel
        public new ScanImageCorrectionSettingViewModel ViewModel
        {
            // Throws if a view model of another type was assigned through the base property.
            get { return (ScanImageCorrectionSettingViewModel) base.ViewModel; }
            set { base.ViewModel = value; }
        }

        #endregion ViewModel

        protected override bool IsDialogViewController => false;

        #region Binding Properties

        /// <summary>
        /// Exported under the Objective-C key Brightness so key-value coding can reach it. Reads
        /// and writes go straight to the view model, which must already be set.
        /// </summary>
        [Export("Brightness")]
        public int Brightness
        {
            get { return ViewModel.Brightness; }
            set { ViewModel.Brightness = value; }
        }

        /// <summary>
        /// Same pass-through as Brightness, for contrast.
        /// </summary>
        [Export("Contrast")]
        public int Contrast
        {
            get { return ViewModel.Contrast; }
            set { ViewModel.Contrast = value; }
        }

        #endregion Binding Properties

        #region View Initialization

        /// <summary>
        /// ViewModel must be set, since every branch reads its flags. The order of the AddView
        /// calls fixes the top-to-bottom order of the panels.
        /// </summary>
        protected override void InitializeViews()
        {
            // Example: with ShouldShowBrightness_Contrast true and only CanEdgeEnhancement also
            // true, the stack holds the brightness row and then the edge enhancement panel.
            if (ViewModel.ShouldShowBrightness_Contrast)
            {
                // The constraints tie the brightness and contrast sliders to their titles, so they
                // are added only when that row is shown, once it is inside this view.
                SettingStackView1.AddView(BrightnessView, NSStackViewGravity.Top);
                SetContraintForOS();
                SetupBrightnessView();
            }
            else
            {
                // Each child controller is created through ViewUtil and handed the matching sub
                // view model taken from this view model.
                var colorTone =ViewUtil. CreateViewController<
                    ColorToneAdjustmentViewModel, ColorToneAdjustmentViewController>();

                colorTone.ViewModel = ViewModel.ColorToneAdjustmentViewModel;
                // Autoresizing-mask constraints are turned off so only the stack view's
                // constraints place the child. Left on, they can conflict with the stack's
                // constraints.
                colorTone.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(colorTone.View, NSStackViewGravity.Top);
                
                var errorDiffusisonTone = ViewUtil.CreateViewController<
                    ErrorDiffusionToneAdjustmentViewModel, ErrorDiffusionToneAdjustmentViewController>();

                errorDiffusisonTone.ViewModel = ViewModel.ErrorDiffusionToneAdjustmentViewModel;
                errorDiffusisonTone.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(errorDiffusisonTone.View, NSStackViewGravity.Top);
            }

            // The remaining panels do not depend on the branch above. Each appears only when its
            // Can flag is true, in this fixed order.
            if (ViewModel.CanDropOutColor)
            {
                var dropOutColor = ViewUtil.CreateViewController<
                    DropOutColorViewModel, DropOutColorViewController>();

                dropOutColor.ViewModel = ViewModel.DropOutColorViewModel;
                dropOutColor.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(dropOutColor.View, NSStackViewGravity.Top);
            }

            if (ViewModel.CanEdgeEnhancement)
            {
                var edgeEnhance = ViewUtil.CreateViewController<
                    EdgeEnhancementViewModel, EdgeEnhancementViewController>();

                edgeEnhance.ViewModel = ViewModel.EdgeEnhancementViewModel;
                edgeEnhance.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(edgeEnhance.View, NSStackViewGravity.Top);
            }

            if (ViewModel.CanMoireRemoval)
            {
                var moireRemoval = ViewUtil.CreateViewController<
                    MoireRemovalViewModel, MoireRemovalViewController>();

                moireRemoval.ViewModel = ViewModel.MoireRemovalViewModel;
                moireRemoval.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(moireRemoval.View, NSStackViewGravity.Top);
            }

            if (ViewModel.CanMoireFilter)
            {
                var moireFilter = ViewUtil.CreateViewController<
                    MoireFilterViewModel, MoireFilterViewController>();

                moireFilter.ViewModel = ViewModel.MoireFilterViewModel;
                moireFilter.View.TranslatesAutoresizingMaskIntoConstraints = false;
                SettingStackView1.AddView(moireFilter.View, NSStackViewGravity.Top);
            }

            // Attached whichever branch ran. The view model is written only when the slider's
            // integer value differs from its current value, so an unchanged position causes no
            // assignment.
            BrightnessSlider.Activated += (sender, e) =>
            {
                if(Brightness != BrightnessSlider.IntValue)
                    Brightness = BrightnessSlider.IntValue;
            };
            ContrastSlider.Activated += (sender, e) =>
            {
                if(Contrast != ContrastSlider.IntValue)
                    Contrast = ContrastSlider.IntValue;
            };

            // Lays out the stack now so its size reflects the panels just added.
            SettingStackView1.LayoutSubtreeIfNeeded();
        }

        #endregion View Initialization

        #region View Binding

        /// <summary>
        /// Binds only the slider ranges. Values travel through the PropertyChanged subscription
        /// below, which OnWindowClose undoes.
        /// </summary>
        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<ScanImageCorrectionSettingViewController, ScanImageCorrectionSettingViewModel>();

            // The view model's limits pass through IntToDoubleConverter to match NSSlider's double
            // MinValue and MaxValue.
            bindingSet.Bind(BrightnessSlider).For(v => v.MaxValue)
                .To(vm => vm.BrightnessUpperLimit).WithConversion(new IntToDoubleConverter(), null);
            bindingSet.Bind(BrightnessSlider).For(v => v.MinValue)
                .To(vm => vm.BrightnessLowerLimit).WithConversion(new IntToDoubleConverter(), null);
            bindingSet.Bind(ContrastSlider).For(v => v.MaxValue)
                .To(vm => vm.ContrastUpperLimit).WithConversion(new IntToDoubleConverter(), null);
            bindingSet.Bind(ContrastSlider).For(v => v.MinValue)
                .To(vm => vm.ContrastLowerLimit).WithConversion(new IntToDoubleConverter(), null);

            // None of the bindings above take effect until Apply.
            bindingSet.Apply();

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        #endregion View Binding

        /// <summary>
        /// Row titles come from localized resources followed by StringUtil.ColonAndSpace. The value
        /// fields are made read-only because they only display what ViewModel_PropertyChanged
        /// writes.
        /// </summary>
        private void SetupBrightnessView()
        {
            BrightnessTitle.StringValue = Resources.SCN_BRIGHTNESS + StringUtil.ColonAndSpace;
            ContrastTitle.StringValue = Resources.SCN_CONTRAST + StringUtil.ColonAndSpace;
            BrightnessValue.Editable = false;
            ContrastValue.Editable = false;
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
        }

        /// <summary>
        /// Unsubscribes so the view model no longer calls back into this controller once the window
        /// has closed.
        /// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Mirrors view-model changes onto the controls and ignores other property names. Example:
        /// a Brightness notification with value 20 moves BrightnessSlider to 20 and shows "20" in
        /// BrightnessValue.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Brightness))
            {
                BrightnessSlider.IntValue = ViewModel.Brightness;
                BrightnessValue.StringValue = ViewModel.Brightness.ToString();
            }

            if (e.PropertyName == nameof(ViewModel.Contrast))
            {
                ContrastSlider.IntValue = ViewModel.Contrast;
                ContrastValue.StringValue = ViewModel.Contrast.ToString();
            }
        }

        /// <summary>
        /// Vertically aligns each slider with its title, using an offset that depends on the macOS
        /// version.
        /// </summary>
        private void SetContraintForOS()
        {
            var osVersion = NSProcessInfo.ProcessInfo.OperatingSystemVersion;
            // Example: 10.16, or any major version 11 and above, takes offset 0. 10.15 fails both
            // tests and gets 5.
            if ((osVersion.Major == 10 && osVersion.Minor > 15) || osVersion.Major >= 11)
            {
                View.AddConstraint(NSLayoutConstraint.Create(BrightnessSlider, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, BrightnessTitle, NSLayoutAttribute.CenterY, 1, 0));
                View.AddConstraint(NSLayoutConstraint.Create(ContrastSlider, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, ContrastTitle, NSLayoutAttribute.CenterY, 1, 0));
            }
            else
            {
                // Here the slider's center Y equals the title's center Y times 1 plus 5 points.
                View.AddConstraint(NSLayoutConstraint.Create(BrightnessSlider, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, BrightnessTitle, NSLayoutAttribute.CenterY, 1, 5));
                View.AddConstraint(NSLayoutConstraint.Create(ContrastSlider, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, ContrastTitle, NSLayoutAttribute.CenterY, 1, 5));
            }
        }
    }
}
