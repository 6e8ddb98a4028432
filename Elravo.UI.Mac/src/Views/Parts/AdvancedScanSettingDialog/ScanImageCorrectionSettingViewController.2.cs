/*
 * Shows the brightness and contrast controls of the image correction part of the advanced scan
 * settings dialog. When the current scan capability allows adjusting both, the nib's brightness
 * panel is added to a stack view and its titles are set. Slider limits come through MvvmCross
 * bindings, while slider positions and value labels are pushed by hand from the view model's
 * PropertyChanged events. That handler is attached in SetBindings and detached in OnWindowClose,
 * so the two must stay paired. Brightness and Contrast are also exported to the Objective-C
 * runtime and forward to the view model.
 */
using System;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
using System.ComponentModel;

namespace Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog
{
    /// <summary>
    /// Register exposes the class under this name so the nib can create it.
    /// </summary>
    [Register("ScanImageCorrectionSettingViewController")]
    public class ScanImageCorrectionSettingViewController : ElravoViewControllerBase
    {
        #region Constructor
        public ScanImageCorrectionSettingViewController(IntPtr handle)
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
        /// Loads the view from the nib named ScanImageCorrectionSettingView in the main bundle.
        /// </summary>
        public ScanImageCorrectionSettingViewController()
            : base("ScanImageCorrectionSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }
        #endregion

        #region Properties
        public new ScanImageCorrectionSettingView View
        {
            get { return (ScanImageCorrectionSettingView)base.View; }
        }

        /// <summary>
        /// ViewModel
        /// </summary>
        public new ScanImageCorrectionSettingViewModel ViewModel
        {
            // The getter casts the base view model and throws InvalidCastException if another type
            // was assigned.
            get { return (ScanImageCorrectionSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
        #endregion

        #region Life cycle
        /// <summary>
        /// ダイアログ判定，子のViewの場合はフォースタックならFalseを返す．
        /// </summary>
        protected override bool IsDialogViewController { get { return false; } }


        /// <summary>
        /// Brightness、Contrast
        /// </summary>
        [Export("Brightness")]
        public int Brightness
        {
            // Exported to the Objective-C runtime under the name Brightness; the getter and setter
            // go straight to the view model and keep no copy here.
            get { return this.ViewModel.Brightness; }
            set
            {
                this.ViewModel.Brightness = value;
            }
        }

        [Export("Contrast")]
        public int Contrast
        {
            // Contrast forwards to the view model the same way.
            get { return this.ViewModel.Contrast; }
            set
            {
                this.ViewModel.Contrast = value;
            }
        }

        /// <summary>
        /// 画面のビューを形成する
        /// </summary>
        protected override void InitializeViews()
        {
            // 明るさ、コントラスト 設定GUI
            if (ViewModel.CurrentUIScanDisplayCapability.CanAdjustBrightness &&
                ViewModel.CurrentUIScanDisplayCapability.CanAdjustContrast)
            {
                // Both capabilities must be true; if either is false, the panel is never added and
                // its titles are never set.
                SettingStackView1.AddView(BrightnessView, NSStackViewGravity.Top);
                SettingStackView1.LayoutSubtreeIfNeeded();
                // Titles are set after the panel has joined the stack view and been laid out.
                SetupBrightnessView();
            }
        }

        /// <summary>
        /// Bind the ViewModel
        /// </summary>
        protected override void SetBindings()
        {

            // Brightness - スライダー - ViewModelと連携
            var _set = this.CreateBindingSet<ScanImageCorrectionSettingViewController, ScanImageCorrectionSettingViewModel>();

            // Slider MinValue and MaxValue are doubles, so the int limits from the view model pass
            // through IntToDoubleConverter.
            _set.Bind(BrightnessSlider)
                .For(v => v.MaxValue)
                .To(vm => vm.BrightnessUpperLimit)
                .WithConversion(new IntToDoubleConverter());

            _set.Bind(BrightnessSlider)
                .For(v => v.MinValue)
                .To(vm => vm.BrightnessLowerLimit)
                .WithConversion(new IntToDoubleConverter());


            // Slider positions are not bound; they follow ViewModel_PropertyChanged instead.
            _set.Bind(ContrastSlider)
                .For(v => v.MaxValue)
                .To(vm => vm.ContrastUpperLimit)
                .WithConversion(new IntToDoubleConverter());

            _set.Bind(ContrastSlider)
                .For(v => v.MinValue)
                .To(vm => vm.ContrastLowerLimit)
                .WithConversion(new IntToDoubleConverter());

            _set.Apply();

            // The handler is attached after Apply and removed in OnWindowClose; attaching twice
            // without a close would run each update twice.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

        }

        void SetupBrightnessView()
        {
            BrightnessTitle.StringValue = Strings.SCN_BRIGHTNESS + StringUtil.ColonAndSpace;
            ContrastTitle.StringValue = Strings.SCN_CONTRAST + StringUtil.ColonAndSpace;

            // The value fields are read-only displays that change only through
            // ViewModel_PropertyChanged.
            BrightnessValue.Editable = false;
            ContrastValue.Editable = false;
        }

        /// <summary>
        /// viewを表示したときのイベント
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
        }

        protected override void OnWindowClose()
        {
            // Base close handling runs first, and then the handler is detached so the view model
            // stops calling into this controller.
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
        #endregion

        #region inner event
        /// <summary>
        /// ViewModel側更新時に自表示を更新する処理
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are matched as literal strings, so renaming Brightness or Contrast in
            // the view model silently stops these updates.
            if (e.PropertyName == "Brightness")
            {
                // Example: a Brightness of 20 moves the slider to 20 and sets the label text to
                // "20".
                BrightnessSlider.IntValue = ViewModel.Brightness;
                BrightnessValue.StringValue = ViewModel.Brightness.ToString();
            }

            if (e.PropertyName == "Contrast")
            {
                ContrastSlider.IntValue = ViewModel.Contrast;
                ContrastValue.StringValue = ViewModel.Contrast.ToString();
            }
        }
        #endregion

        #region Outlets
        /// <summary>
        /// Outlets are filled from the nib when it loads and are null until then.
        /// </summary>
        [Outlet]
        AppKit.NSSlider BrightnessSlider { get; set; }

        [Outlet]
        AppKit.NSTextField BrightnessTitle { get; set; }

        [Outlet]
        AppKit.NSTextField BrightnessValue { get; set; }

        [Outlet]
        AppKit.NSView BrightnessView { get; set; }

        [Outlet]
        AppKit.NSView ColorToneView { get; set; }

        [Outlet]
        AppKit.NSSlider ContrastSlider { get; set; }

        [Outlet]
        AppKit.NSTextField ContrastTitle { get; set; }

        [Outlet]
        AppKit.NSTextField ContrastValue { get; set; }

        [Outlet]
        NSStackView SettingStackView1 { get; set; }
        #endregion

        #region Release memory
        /// <summary>
        /// Each outlet is disposed and set to null, and the null checks make a repeated call skip
        /// every outlet.
        /// </summary>
        void ReleaseDesignerOutlets()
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
    }
}
