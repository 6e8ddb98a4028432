/*
 * Drives the tone adjustment panel: brightness, contrast, shadow and highlight sliders are tied to
 * the view model through MvvmCross bindings, while the gamma slider is set up by hand and writes
 * back through its action method. Every numeric text field is filled from the view model at start
 * and then refreshed from its PropertyChanged event. That handler is subscribed in InitializeViews
 * and removed in OnWindowClose. The shadow, highlight and gamma rows are hidden according to the
 * view model's availability flags, and the label-to-slider alignment depends on the running macOS
 * version.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Views;
using MvvmCross.ViewModels;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using System.ComponentModel;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    /// <summary>
    /// 輝度・色調調整(Tone Adjustment)の設定画面のViewController
    /// </summary>
    public partial class ColorToneAdjustmentSettingViewController : ElravoViewControllerBase
    {
        #region コンストラクタ
        /// <summary>コンストラクタ
        /// XCodeからの起動に利用
        /// </summary>
        /// <param name="coder"></param>
        [Export("initWithCoder:")]
        public ColorToneAdjustmentSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>コンストラクタ
        /// XCodeからの起動に利用
        /// </summary>
        /// <param name="handle"></param>
        public ColorToneAdjustmentSettingViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>コンストラクタ(xib起動用)</summary>
        public ColorToneAdjustmentSettingViewController() : base(nameof(ColorToneAdjustmentSettingView), NSBundle.MainBundle)
        {
            // This constructor loads the xib named after ColorToneAdjustmentSettingView from the
            // main bundle. Initialize is empty in all three constructors, so view setup lives in
            // the InitializeViews and SetBindings overrides.
            Initialize();
        }

        /// <summary>初期化<summary>
        void Initialize()
        {

        }

        #endregion

        #region プロパティ
        /// <summary>画面項目を取得</summary>
        public new ColorToneAdjustmentSettingView View => (ColorToneAdjustmentSettingView)base.View;
        /// <summary>ViewModelを取得</summary>
        public new ColorToneAdjustmentSettingViewModel ViewModel
        {
            // A hard cast: a view model of another type throws InvalidCastException, while a null
            // base value comes back as null.
            get => (ColorToneAdjustmentSettingViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
        /// <summary>分割ダイアログを開くか否かを取得</summary>
        protected override bool IsDialogViewController => false;
        #endregion

        #region 画面系処理

        /// <summary>画面部品初期化</summary>
        protected override void InitializeViews()
        {
            // OSバージョン毎の処理
            SetContraintForOS();

            // ラベルを設定する
            BrightnessLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_BRIGHTNESS + StringUtil.ColonAndSpace;
            ContrastLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_CONTRAST + StringUtil.ColonAndSpace;
            ShadhowLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_SHADOW + StringUtil.ColonAndSpace;
            HighlightLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_HIGHLIGHT + StringUtil.ColonAndSpace;
            // Each label is its localized resource text followed by StringUtil.ColonAndSpace.
            GammaLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_GAMMA + StringUtil.ColonAndSpace;
            // スライダーを設定(Bindingで設定するとIBOutletが成立しないため、コードで設定する)
            GammaSlider.MinValue = ViewModel.GammaLowerLimit;
            // Min and max are set before FloatValue so that the value is applied against the gamma
            // limits rather than the slider's earlier range. These are one-time reads: later
            // changes to the gamma limits never reach the slider, and a Gamma change refreshes
            // only the text field, not the slider.
            GammaSlider.MaxValue = ViewModel.GammaUpperLimit;
            GammaSlider.FloatValue = ViewModel.Gamma;

            // ViewModelのProperyChangedを登録
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // テキストボックスの初期値を設定する
            InitializeTextField();

            // 利用可能でない場合は非表示
            ShadowView.Hidden = !ViewModel.ShadowAvaiability;
            HighlightView.Hidden = !ViewModel.HighlightAvaiability;
            // The availability flags are read once here. A flag that changes later does not show
            // or hide its row.
            GammaView.Hidden = !ViewModel.GammaAvaiability;
        }
        #endregion

        #region 画面閉じる時処理
        /// <summary>ウィンドウ閉じるボタン押下処理</summary>
        protected override void OnWindowClose()
        {
            // The unsubscribe pairs with the subscription in InitializeViews. Without it, the view
            // model would keep a reference to this controller and keep calling the handler after
            // the window closes.
            base.OnWindowClose();

            // イベント削除
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
        #endregion

        #region バインディング設定
        /// <summary>バインディング設定</summary>
        protected override void SetBindings()
        {
            // Each of the four sliders gets three bindings. MinValue and MaxValue go through
            // IntToDoubleConverter to feed the slider's double limits, and IntValue carries the
            // value itself. Gamma is left out of this set and handled in code.
            var set = this.CreateBindingSet<ColorToneAdjustmentSettingViewController, ColorToneAdjustmentSettingViewModel>();

            // スライダー.mac Brightness
            set.Bind(BrightnessSlider)
                .For(v => v.MinValue)
                .To(vm => vm.BrightnessLowerLimit)
                .WithConversion(new IntToDoubleConverter());
            set.Bind(BrightnessSlider)
                .For(v => v.MaxValue)
                .To(vm => vm.BrightnessUpperLimit)
                .WithConversion(new IntToDoubleConverter());
            // The text fields are not bound. They follow the slider values only through
            // ViewModel_PropertyChanged.
            set.Bind(BrightnessSlider)
                .For(v => v.IntValue)
                .To(vm => vm.Brightness);

            // スライダー.mac Contrast
            set.Bind(ContrastSlider)
                .For(v => v.MinValue)
                .To(vm => vm.ContrastLowerLimit)
                .WithConversion(new IntToDoubleConverter());
            set.Bind(ContrastSlider)
                .For(v => v.MaxValue)
                .To(vm => vm.ContrastUpperLimit)
                .WithConversion(new IntToDoubleConverter());
            set.Bind(ContrastSlider)
                .For(v => v.IntValue)
                .To(vm => vm.Contrast);

            // Shadow
            set.Bind(ShadhowSlider)
                .For(v => v.MinValue)
                .To(vm => vm.ShadowLowerLimit)
                .WithConversion(new IntToDoubleConverter());
            set.Bind(ShadhowSlider)
                .For(v => v.MaxValue)
                .To(vm => vm.ShadowUpperLimit)
                .WithConversion(new IntToDoubleConverter());
            set.Bind(ShadhowSlider)
                .For(v => v.IntValue)
                .To(vm => vm.Shadow);

            // Highlight
            set.Bind(HighlightSlider)
                .For(v => v.MinValue)
                .To(vm => vm.HighlightLowerLimit)
                .WithConversion(new IntToDoubleConverter());
            set.Bind(HighlightSlider)
                .For(v => v.MaxValue)
                .To(vm => vm.HighlightUpperLimit)
                .WithConversion(new IntToDoubleConverter());
            set.Bind(HighlightSlider)
                .For(v => v.IntValue)
                .To(vm => vm.Highlight);

            // None of the bindings declared above take effect until Apply runs, so it must come
            // after the last Bind.
            set.Apply();
        }
        #endregion

        #region テキストボックス操作
        /// <summary>ProperyChanged</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // PropertyName is matched against the five value names, and any other name is ignored.
            // A null or empty name matches none of them, so no field is refreshed in that case.
            var type = e.PropertyName;

            if (type == nameof(ViewModel.Brightness))
            {
                UpdateBrightnessTextField();
            }
            else if (type == nameof(ViewModel.Contrast))
            {
                UpdateContrastTextField();
            }
            else if (type == nameof(ViewModel.Shadow))
            {
                UpdateShadowTextField();
            }
            else if (type == nameof(ViewModel.Highlight))
            {
                UpdateHighlightTextField();
            }
            else if (type == nameof(ViewModel.Gamma))
            {
                UpdateGammaTextField();
            }
        }

        /// <summary>テキストボックスの初期値を設定</summary>
        private void InitializeTextField()
        {
            // Called after the PropertyChanged subscription. It fills all five fields, including
            // those in rows that are about to be hidden.
            UpdateBrightnessTextField();
            UpdateContrastTextField();
            UpdateShadowTextField();
            UpdateHighlightTextField();
            UpdateGammaTextField();
        }

        /// <summary>明るさのテキストボックスを更新</summary>
        private void UpdateBrightnessTextField()
        {
            BrightnessTextField.StringValue = ViewModel.Brightness.ToString();
        }

        /// <summary>コントラストのテキストボックスを更新</summary>
        private void UpdateContrastTextField()
        {
            ContrastTextField.StringValue = ViewModel.Contrast.ToString();
        }

        /// <summary>ShadowのテキストボックスをViewModelに合わせて更新</summary>
        private void UpdateShadowTextField()
        {
            ShadhowTextField.StringValue = ViewModel.Shadow.ToString();
        }

        /// <summary>ハイライトのテキストボックスを更新</summary>
        private void UpdateHighlightTextField()
        {
            HighlightTextField.StringValue = ViewModel.Highlight.ToString();
        }

        /// <summary>ガンマのテキストボックスを更新</summary>
        private void UpdateGammaTextField()
        {
            // "F1" shows one decimal place, so 1.8 becomes "1.8" and 2 becomes "2.0". The decimal
            // separator follows the current culture.
            GammaTextField.StringValue = ViewModel.Gamma.ToString("F1");
        }
        #endregion

        #region OS毎の表示調整
        /// <summary>OSバージョンに応じてラベルとスライダーの制約を設定</summary>
        private void SetContraintForOS()
        {
            // 動作しているOSのバージョン取得
            var osVersion = NSProcessInfo.ProcessInfo.OperatingSystemVersion;
            // For example, 10.15 fails both tests and takes the else branch with a 5-point offset,
            // while 10.16 or 12.x passes and gets a 0 offset. Only the brightness and contrast
            // rows receive a constraint; the other rows keep their xib layout.
            if ((osVersion.Major == 10 && osVersion.Minor > 15) || osVersion.Major >= 11)//10.16以上か、11以上
            {
                // タイトルラベルの制約を設定用
                this.BrightnessView.AddConstraint(NSLayoutConstraint.Create(
                 this.BrightnessLabel, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, this.BrightnessSlider,
                 NSLayoutAttribute.CenterY, 1, 0));

                this.ContrastView.AddConstraint(NSLayoutConstraint.Create(
                 this.ContrastLabel, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, this.ContrastSlider,
                 NSLayoutAttribute.CenterY, 1, 0));
            }
            else
            {
                // Same CenterY-to-CenterY constraint with multiplier 1, but with a constant of 5,
                // so the label's center sits 5 points off the slider's center on older systems.
                this.BrightnessView.AddConstraint(NSLayoutConstraint.Create(
                    this.BrightnessLabel, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, this.BrightnessSlider,
                    NSLayoutAttribute.CenterY, 1, 5));

                this.ContrastView.AddConstraint(NSLayoutConstraint.Create(
                    this.ContrastLabel, NSLayoutAttribute.CenterY, NSLayoutRelation.Equal, this.ContrastSlider,
                NSLayoutAttribute.CenterY, 1, 5));
            }
        }
        #endregion

        #region クリック時
        /// <summary>ガンマを変更した際に、テキストボックスを更新</summary>
        /// <param name="sender"></param>
        partial void GammaSliderAction(NSSlider sender)
        {
            // The text field updates only if the Gamma setter raises PropertyChanged, because the
            // refresh goes through ViewModel_PropertyChanged rather than being done here.
            ViewModel.Gamma = sender.FloatValue;
        }
        #endregion
    }
}
