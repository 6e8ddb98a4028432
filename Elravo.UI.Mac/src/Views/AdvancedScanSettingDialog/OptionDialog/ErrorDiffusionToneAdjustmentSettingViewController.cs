/*
 * Drives the brightness and contrast sliders of the error-diffusion tone panel. SetBindings uses
 * MvvmCross to bind each slider's minimum, maximum and integer value to the view model, converting
 * the integer limits to double. The numeric text fields are not bound. InitializeViews fills them
 * once, and a PropertyChanged handler rewrites them whenever Brightness or Contrast changes. That
 * handler is attached in InitializeViews and removed in OnWindowClose.
 */
using System.ComponentModel;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// 誤差拡散ビューコントローラ。
    /// </summary>
    [Register("ErrorDiffusionToneAdjustmentSettingViewController")]
    public partial class ErrorDiffusionToneAdjustmentSettingViewController : ElravoViewControllerBase
    {
        #region Constructors

        public ErrorDiffusionToneAdjustmentSettingViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ErrorDiffusionToneAdjustmentSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the view from the nib named ErrorDiffusionToneAdjustmentSettingView in the main
        /// bundle.
        /// </summary>
        public ErrorDiffusionToneAdjustmentSettingViewController() : base("ErrorDiffusionToneAdjustmentSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化処理を行う。
        /// </summary>
        void Initialize()
        {
        }
        #endregion

        #region Override Methods

        public new ErrorDiffusionToneAdjustmentSettingView View
        {
            get
            {
                return (ErrorDiffusionToneAdjustmentSettingView)base.View;
            }
        }

        /// <summary>
        /// The setter writes to base.ViewModel, which is the object that the binding set and
        /// PropertyChanged subscription act on.
        /// </summary>
        public new ErrorDiffusionToneAdjustmentSettingViewModel ViewModel
        {
            get
            {
                return (ErrorDiffusionToneAdjustmentSettingViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <inheritdoc/>
        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        /// <inheritdoc/>
        protected override void InitializeViews()
        {
            // スライダー「明るさ」
            BrightnessLabel.StringValue = Resources.SCN_BRIGHTNESS + StringUtil.ColonAndSpace;
            // スライダー「コントラスト」
            ContrastLabel.StringValue = Resources.SCN_CONTRAST + StringUtil.ColonAndSpace;
            // PropertyChangedイベント登録
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // The handler only reacts to later changes, so the text fields need this first fill to
            // show the starting values.
            InitializeTextField();
        }

        /// <inheritdoc/>
        protected override void SetBindings()
        {
            // The slider limits are set through IntToDoubleConverter because NSSlider limits are
            // doubles, while the view model limits bound here are integers.
            var bindingSet = this.CreateBindingSet<ErrorDiffusionToneAdjustmentSettingViewController, ErrorDiffusionToneAdjustmentSettingViewModel>();

            // 明るさスライダー設定
            bindingSet.Bind(BrightnessSlider).For(v => v.MinValue).To(vm => vm.BrightnessLowerLimit).WithConversion(new Converters.IntToDoubleConverter());
            bindingSet.Bind(BrightnessSlider).For(v => v.MaxValue).To(vm => vm.BrightnessUpperLimit).WithConversion(new Converters.IntToDoubleConverter());
            // IntValue is bound without a converter because it is already an integer.
            bindingSet.Bind(BrightnessSlider).For(v => v.IntValue).To(vm => vm.Brightness);

            // コントラストスライダー設定
            bindingSet.Bind(ContrastSlider).For(v => v.MinValue).To(vm => vm.ContrastLowerLimit).WithConversion(new Converters.IntToDoubleConverter());
            bindingSet.Bind(ContrastSlider).For(v => v.MaxValue).To(vm => vm.ContrastUpperLimit).WithConversion(new Converters.IntToDoubleConverter());
            bindingSet.Bind(ContrastSlider).For(v => v.IntValue).To(vm => vm.Contrast);

            // None of the bindings declared above take effect until Apply is called.
            bindingSet.Apply();
        }

        /// <inheritdoc/>
        protected override void OnWindowClose()
        {
            // The base close logic runs before the handler is detached.
            base.OnWindowClose();
            // イベント登録解除
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// ViewModelのプロパティ変更通知時の処理。
        /// </summary>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the two values refresh text; changes to the limits are ignored here.
            if (e.PropertyName == nameof(ErrorDiffusionToneAdjustmentSettingViewModel.Brightness))
            {
                UpdateBrightnessTextField();
            }
            else if (e.PropertyName == nameof(ErrorDiffusionToneAdjustmentSettingViewModel.Contrast))
            {
                UpdateContrastTextField();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// 各TextFieldの表示状態を初期化。
        /// </summary>
        void InitializeTextField()
        {
            UpdateBrightnessTextField();
            UpdateContrastTextField();
        }

        /// <summary>
        /// 明るさテキストフィールドの表示更新。
        /// </summary>
        void UpdateBrightnessTextField()
        {
            // Int ToString uses the current culture.
            BrightnessTextField.StringValue = ViewModel.Brightness.ToString();
        }

        /// <summary>
        /// コントラストテキストフィールドの表示更新。
        /// </summary>
        void UpdateContrastTextField()
        {
            ContrastTextField.StringValue = ViewModel.Contrast.ToString();
        }
        #endregion
    }
}
