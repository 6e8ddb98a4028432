/*
 * Drives the edge-fill settings panel, which offers a white or black fill colour and four margin
 * values (top, bottom, left and right) read from the view model. InitializeViews sets the captions
 * and makes the four value fields read-only. It then subscribes to PropertyChanged and pushes the
 * unit, colour, stepper limits, stepper values and text into the controls. The radio buttons and
 * steppers write back to the view model, and stepper values are rounded first. The view model's
 * change notifications then refresh the radio buttons, icon or text fields. No MvvmCross bindings
 * are used, and the subscription is dropped in OnWindowClose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Views.Base;
using AppKit;
using FillColor = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.FillColor;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    /// <summary>
    /// エッジフィルカラー設定ViewController。
    /// </summary>
    [Register("EdgeFillSettingViewController")]
    public partial class EdgeFillSettingViewController : ElravoViewControllerBase
    {
        #region Constructors

        public EdgeFillSettingViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public EdgeFillSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the controller's view from the nib named EdgeFillSettingView in the main bundle.
        /// The NativeHandle and initWithCoder constructors cover instances that the native side
        /// creates or decodes.
        /// </summary>
        public EdgeFillSettingViewController() : base("EdgeFillSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化処理。
        /// </summary>
        void Initialize()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Shadows base.View with a cast, so a loaded view of any other type throws
        /// InvalidCastException here.
        /// </summary>
        public new EdgeFillSettingView View
        {
            get
            {
                return (EdgeFillSettingView)base.View;
            }
        }

        /// <summary>
        /// The setter stores into base.ViewModel, so the base class and this typed accessor always
        /// see the same object.
        /// </summary>
        public new EdgeFillSettingViewModel ViewModel
        {
            get
            {
                return (EdgeFillSettingViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
            }
        }

        /// <inheritdoc/>
        protected override bool IsDialogViewController
        {
            // False tells the base class that this controller is not a dialog controller.
            get
            {
                return false;
            }
        }

        #endregion

        #region Override Methods

        /// <inheritdoc/>
        protected override void InitializeViews()
        {
            // 「塗りつぶし色」ラベル
            ColorDescriptionLabel.StringValue = Resources.SCN_EDGE_FILL_COLOR_SETTING_FILL_COLOR + StringUtil.ColonAndSpace;
            // ラジオボタン(白)
            WhiteRadioButton.Title = Resources.SCN_EDGE_FILL_COLOR_SETTING_WHITE;
            // ラジオボタン(黒)
            BlackRadioButton.Title = Resources.SCN_EDGE_FILL_COLOR_SETTING_BLACK;
            // 「範囲・塗りつぶし面積(上)」ラベル
            AmountDescriptionLabel.StringValue = Resources.SCN_EDGE_FILL_COLOR_SETTING_EDGE_AREA + StringUtil.ColonAndSpace;
            // 「塗りつぶし範囲(上)」ラベル
            UpDescritpionLabel.StringValue = Resources.SCN_EDGE_FILL_COLOR_SETTING_RANGE_UP + StringUtil.ColonAndSpace;
            // 「塗りつぶし範囲(下)」ラベル
            DownDescritpionLabel.StringValue = Resources.SCN_EDGE_FILL_COLOR_SETTING_RANGE_DOWN + StringUtil.ColonAndSpace;
            // 「塗りつぶし範囲(左)」ラベル
            LeftDescritpionLabel.StringValue = Resources.SCN_EDGE_FILL_COLOR_SETTING_RANGE_LEFT + StringUtil.ColonAndSpace;
            // 「塗りつぶし範囲(右)」ラベル
            RightDescritpionLabel.StringValue = Resources.SCN_EDGE_FILL_COLOR_SETTING_RANGE_RIGHT + StringUtil.ColonAndSpace;

            // 上のテキストフィールドの表示（編集は不可）
            UpValueTextField.Editable = false;
            // 下のテキストフィールドの表示（編集は不可）
            DownValueTextField.Editable = false;
            // 左のテキストフィールドの表示（編集は不可）
            LeftValueTextField.Editable = false;
            // 右のテキストフィールドの表示（編集は不可）
            RightValueTextField.Editable = false;

            // Subscribing here pairs with the removal in OnWindowClose. If InitializeViews ran
            // twice without a close, the handler would be attached twice and every change would
            // refresh twice.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // 単位表示
            UpdateUnitLabel();
            // ラジオボタンの状態を更新
            UpdateRadioButtonState();
            // アイコンを更新
            UpdateIconImage();
            // Stepperの値を更新
            UpdateStepperValue();
            // Stepperの初期値を更新
            UpdateStepperInitialValue();
            // TextFieldを更新
            UpdateTextField();

        }
        /// <summary>
        /// Stepperの初期値を更新。
        /// </summary>
        void UpdateStepperInitialValue()
        {
            // Seeds each stepper with the stored margin so the first click steps from that value,
            // not from the stepper's own value. Runs after UpdateStepperValue, so each value falls
            // inside the limits already set on its stepper.
            UpStepper.FloatValue = ViewModel.EdgeFillRectTop;
            DownStepper.FloatValue = ViewModel.EdgeFillRectBottom;
            RightStepper.FloatValue = ViewModel.EdgeFillRectRight;
            LeftStepper.FloatValue = ViewModel.EdgeFillRectLeft;
        }

        /// <inheritdoc/>
        protected override void OnWindowClose()
        {
            // The base close logic runs before the handler is detached.
            base.OnWindowClose();
            // PropertyChangedイベント登録解除
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <inheritdoc/>
        protected override void SetBindings()
        {
        }

        #endregion
        #region ==== Event Handlers ====

        /// <summary>
        /// ViewModelのプロパティ変更イベントの処理。
        /// </summary>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A colour change refreshes both radio buttons and the icon. A change to any one
            // margin rewrites all four text fields. Other property names are ignored, so later
            // changes to Unit, Minimum, Maximum or IsInchNotationArea are not reflected after
            // InitializeViews.
            if (e.PropertyName == nameof(EdgeFillSettingViewModel.EdgeFillColor))
            {
                // ラジオボタンの状態を更新
                UpdateRadioButtonState();
                // アイコンを更新
                UpdateIconImage();
            }
            else if (e.PropertyName == nameof(EdgeFillSettingViewModel.EdgeFillRectTop) ||
                    e.PropertyName == nameof(EdgeFillSettingViewModel.EdgeFillRectBottom) ||
                    e.PropertyName == nameof(EdgeFillSettingViewModel.EdgeFillRectLeft) ||
                    e.PropertyName == nameof(EdgeFillSettingViewModel.EdgeFillRectRight))
            {
                // TextFieldを更新
                UpdateTextField();
            }
        }

        /// <summary>
        /// ラジオボタン(白)選択時の処理。
        /// </summary>
        partial void WhiteRadioButtonAction(NSButton sender)
        {
            // The radio buttons and icon are refreshed only if the view model raises
            // PropertyChanged for EdgeFillColor. This action does not update them directly.
            ViewModel.EdgeFillColor = FillColor.WHITE;
        }

        /// <summary>
        /// ラジオボタン(黒)選択時の処理。
        /// </summary>
        partial void BlackRadioButtonAction(NSButton sender)
        {
            ViewModel.EdgeFillColor = FillColor.BLACK;
        }

        /// <summary>
        /// 上のStepper操作時の処理。
        /// </summary>
        partial void UpStepperAction(NSStepper sender)
        {
            // The raw stepper value can carry float drift from repeated increments, so it is
            // rounded before it is stored. For example, 1.2999999 in one-decimal mode is stored as
            // 1.3. The text field then updates through the PropertyChanged handler.
            ViewModel.EdgeFillRectTop = GetFloatValue(sender.FloatValue);
        }

        /// <summary>
        /// 下のStepper操作時の処理。
        /// </summary>
        partial void DownStepperAction(NSStepper sender)
        {
            ViewModel.EdgeFillRectBottom = GetFloatValue(sender.FloatValue);
        }

        /// <summary>
        /// 左のStepper操作時の処理。
        /// </summary>
        partial void LeftStepperAction(NSStepper sender)
        {
            ViewModel.EdgeFillRectLeft = GetFloatValue(sender.FloatValue);
        }

        /// <summary>
        /// 右のStepper操作時の処理。
        /// </summary>
        partial void RightStepperAction(NSStepper sender)
        {
            ViewModel.EdgeFillRectRight = GetFloatValue(sender.FloatValue);
        }

        /// <summary>
        /// 単位ラベル表示。
        /// </summary>
        void UpdateUnitLabel()
        {
            // 単位
            string unitString = ViewModel.Unit;
            // All four sides share one unit string, which is set only once, from InitializeViews.
            UpUnitLabel.StringValue = unitString;
            DownUnitLabel.StringValue = unitString;
            LeftUnitLabel.StringValue = unitString;
            RightUnitLabel.StringValue = unitString;
        }

        /// <summary>
        /// アイコン画像を更新。
        /// </summary>
        void UpdateIconImage()
        {

            // The icon follows the view model's colour, not the radio buttons.
            switch (ViewModel.EdgeFillColor)
            {
                // 白
                case FillColor.WHITE:
                    IconImageView1.Image = NSImage.ImageNamed("setting_sample_edgefill_white");
                    break;

                // 黒
                case FillColor.BLACK:
                    IconImageView1.Image = NSImage.ImageNamed("setting_sample_edgefill_black");
                    break;

                // Any colour other than WHITE or BLACK clears the icon image.
                default:
                    IconImageView1.Image = null;
                    break;
            }
        }

        /// <summary>
        /// ラジオボタンの状態を更新。
        /// </summary>
        void UpdateRadioButtonState()
        {
            // This switch has no default branch, so a colour other than WHITE or BLACK leaves both
            // radio buttons as they were.
            switch (ViewModel.EdgeFillColor)
            {
                // 白
                case FillColor.WHITE:
                    WhiteRadioButton.State = NSCellStateValue.On;
                    BlackRadioButton.State = NSCellStateValue.Off;
                    break;

                // 黒
                case FillColor.BLACK:
                    WhiteRadioButton.State = NSCellStateValue.Off;
                    BlackRadioButton.State = NSCellStateValue.On;
                    break;
            }
        }

        /// <summary>
        /// Stepperの増分と上限下限を更新。
        /// </summary>
        void UpdateStepperValue()
        {
            // All four steppers get identical increment and limit settings.
            List<NSStepper> steppers = new()
            {
                UpStepper,
                DownStepper,
                LeftStepper,
                RightStepper,
            };
            foreach (NSStepper stepper in steppers)
            {
                // The increment matches the decimal places used by GetFloatValue and
                // UpdateTextField: 0.01 gives two decimals for inches, and 0.1 gives one
                // otherwise. Each click therefore changes exactly the last shown digit.
                stepper.Increment = ViewModel.IsInchNotationArea ? 0.01 : 0.1;
                stepper.MaxValue = ViewModel.Maximum;
                stepper.MinValue = ViewModel.Minimum;
            }
        }
        /// <summary>
        /// TextFieldを更新。
        /// </summary>
        void UpdateTextField()
        {
            // For example, a value of 2 is shown as "2.00" in inch notation and as "2.0"
            // otherwise. Formatting uses the current culture, so the decimal separator can be a
            // comma.
            string format = ViewModel.IsInchNotationArea ? "F2" : "F1";

            UpValueTextField.StringValue = ViewModel.EdgeFillRectTop.ToString(format);
            DownValueTextField.StringValue = ViewModel.EdgeFillRectBottom.ToString(format);
            LeftValueTextField.StringValue = ViewModel.EdgeFillRectLeft.ToString(format);
            RightValueTextField.StringValue = ViewModel.EdgeFillRectRight.ToString(format);
        }

        /// <summary>
        /// 対象の値を四捨五入して返す。
        /// </summary>
        float GetFloatValue(float value)
        {
            // 四捨五入のため、ローカル変数を使って計算
            var number = Math.Round(value, ViewModel.IsInchNotationArea ? 2 : 1);
            // Math.Round with no MidpointRounding argument rounds exact midpoints to even. For
            // example, 0.125, which is exact in binary, becomes 0.12 at two decimals. The float
            // widens to double before rounding and is cast back afterwards.
            return (float)number;
        }
        #endregion
    }
}
