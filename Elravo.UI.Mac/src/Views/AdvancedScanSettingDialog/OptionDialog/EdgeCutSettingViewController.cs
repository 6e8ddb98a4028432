using System;
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	/// <summary>
	/// Edge cut setting view controller.
	/// </summary>
	public partial class EdgeCutSettingViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EdgeCutSettingViewController"/> class.
		/// </summary>
		/// <param name="handle">Handle.</param>
		public EdgeCutSettingViewController(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EdgeCutSettingViewController"/> class.
		/// </summary>
		/// <param name="coder">Coder.</param>
		[Export("initWithCoder:")]
		public EdgeCutSettingViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EdgeCutSettingViewController"/> class.
		/// </summary>
		public EdgeCutSettingViewController() : base("EdgeCutSettingView", NSBundle.MainBundle)
		{
			// Loads the EdgeCutSettingView nib from the main bundle.
			Initialize();
		}

		/// <summary>
		/// Shared initialization code
		/// </summary>
		private void Initialize()
		{
		}

		#region Auto Generated

		/// <summary>
		/// Hides the base View with a typed one. The cast fails if the loaded view is not an
		/// EdgeCutSettingView.
		/// </summary>
		public new EdgeCutSettingView View => (EdgeCutSettingView)base.View;

		public new EdgeCutSettingViewModel ViewModel
		{
			get
			{
				// Throws if a view model of any other type was assigned.
				return (EdgeCutSettingViewModel)base.ViewModel;
			}
			set
			{
				base.ViewModel = value;
			}
		}

		#endregion Auto Generated

		#region Properties

		/// <summary>
		/// Gets a value indicating whether this <see cref="EdgeCutSettingViewController"/> is dialog view controller.
		/// </summary>
		/// <value><c>true</c> if is dialog view controller; otherwise, <c>false</c>.</value>
		protected override bool IsDialogViewController => false;

		#endregion Properties

		#region Methods

		/// <summary>
		/// Initializes the views.
		/// </summary>
		protected override void InitializeViews()
		{
			// 説明ラベル設定
			this.EdgeCutDescriptionLabel.StringValue = Resources.SCN_EDGE_CUT_SETTING_MESSAGE;

			// UpDescription設定
			this.UpDescritpionLabel.StringValue = Resources.SCN_EDGE_FILL_COLOR_SETTING_RANGE_UP + StringUtil.ColonAndSpace;
			// DownDescription設定
			this.DownDescritpionLabel.StringValue = Resources.SCN_EDGE_FILL_COLOR_SETTING_RANGE_DOWN + StringUtil.ColonAndSpace;
			// LeftDescription設定
			this.LeftDescritpionLabel.StringValue = Resources.SCN_EDGE_FILL_COLOR_SETTING_RANGE_LEFT + StringUtil.ColonAndSpace;
			// RightDescription設定
			this.RightDescritpionLabel.StringValue = Resources.SCN_EDGE_FILL_COLOR_SETTING_RANGE_RIGHT + StringUtil.ColonAndSpace;

			// テキストボックスを編集を禁止にします
			this.UpValueTextField.Editable = false;
			// The value fields are read-only so values change only through the steppers, which
			// keep them within limits and rounded.
			this.DownValueTextField.Editable = false;
			this.LeftValueTextField.Editable = false;
			this.RightValueTextField.Editable = false;

			// サンプルimage
			this.IconImageView1.Image = NSImage.ImageNamed("setting_sample_fillmargin_gray");

			// PropertyChanged
			this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

			// Unitの更新
			this.UpdateUnitLabel();

			// Stepperの更新
			this.UpdateStepperValue();

			// Stepperの初期値の更新
			this.UpdateStepperInitialValue();

			// TextFieldの更新
			this.UpdateTextField();
		}

		/// <summary>
		/// Sets the bindings.
		/// </summary>
		protected override void SetBindings()
		{
		}

		/// <summary>
		/// Raises the window close event.
		/// </summary>
		protected override void OnWindowClose()
		{
			// Removes the handler added in InitializeViews so the view model stops holding this
			// controller and updating its fields after the window closes.
			base.OnWindowClose();
			// PropertyChangedの登録を解除
			this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
		}

		/// <summary>
		/// PropertyChangedイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント送信元</param>
		/// <param name="e">PropertyChanged引数</param>
		private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Only the four edge values cause a refresh. Each stepper action writes one back, so
			// the matching field follows every click.
			switch (e.PropertyName)
			{
				case nameof(this.ViewModel.EdgeCutRectTop):
				case nameof(this.ViewModel.EdgeCutRectBottom):
				case nameof(this.ViewModel.EdgeCutRectLeft):
				case nameof(this.ViewModel.EdgeCutRectRight):
					this.UpdateTextField();
					break;
			}
		}

		/// <summary>
		/// Update Unit Label.
		/// </summary>
		private void UpdateUnitLabel()
		{
			var unit = this.ViewModel.Unit;
			this.UpUnitLabel.StringValue = unit;
			this.DownUnitLabel.StringValue = unit;
			this.LeftUnitLabel.StringValue = unit;
			this.RightUnitLabel.StringValue = unit;
		}

		/// <summary>
		/// Update Stepper Value.
		/// </summary>
		private void UpdateStepperValue()
		{
			// The limits must be set before the stepper values. NSStepper clamps its value to
			// MinValue and MaxValue, so a value set against the default range could be cut off.
			var steppers = new System.Collections.Generic.List<NSStepper>() { this.UpStepper, this.DownStepper, this.LeftStepper, this.RightStepper };
			foreach (var stepper in steppers)
			{
				// The step matches the displayed precision: 0.01 for inches (two decimals) and 0.1
				// for millimetres (one decimal). One click changes the last shown digit by one.
				stepper.Increment = this.ViewModel.IsInchNotationArea ? 0.01 : 0.1;
			}

			// 最大値、最小値
			this.UpStepper.MaxValue = this.ViewModel.MaximumTop;
			this.UpStepper.MinValue = this.ViewModel.MinimumTop;
			this.DownStepper.MaxValue = this.ViewModel.MaximumBottom;
			this.DownStepper.MinValue = this.ViewModel.MinimumBottom;
			this.LeftStepper.MaxValue = this.ViewModel.MaximumLeft;
			this.LeftStepper.MinValue = this.ViewModel.MinimumLeft;
			this.RightStepper.MaxValue = this.ViewModel.MaximumRight;
			this.RightStepper.MinValue = this.ViewModel.MinimumRight;
		}

		/// <summary>
		/// Update Stepper InitialValue.
		/// </summary>
		private void UpdateStepperInitialValue()
		{
			// Runs after UpdateStepperValue so each value falls inside the limits already set on
			// its stepper.
			this.UpStepper.FloatValue = this.ViewModel.EdgeCutRectTop;
			this.DownStepper.FloatValue = this.ViewModel.EdgeCutRectBottom;
			this.RightStepper.FloatValue = this.ViewModel.EdgeCutRectRight;
			this.LeftStepper.FloatValue = this.ViewModel.EdgeCutRectLeft;
		}

		/// <summary>
		/// Update TextField.
		/// </summary>
		private void UpdateTextField()
		{
			// ミリ表記とインチ表記で表示フォーマット（桁数）を合わせる
			var valueFormat = this.ViewModel.IsInchNotationArea ? "F2" : "F1";
			// Inch values show two decimals and millimetre values one, e.g. 0.2 inch gives "0.20"
			// and 1.5 mm gives "1.5".
			this.UpValueTextField.StringValue = this.ViewModel.EdgeCutRectTop.ToString(valueFormat);
			this.DownValueTextField.StringValue = this.ViewModel.EdgeCutRectBottom.ToString(valueFormat);
			this.LeftValueTextField.StringValue = this.ViewModel.EdgeCutRectLeft.ToString(valueFormat);
			this.RightValueTextField.StringValue = this.ViewModel.EdgeCutRectRight.ToString(valueFormat);
		}

		/// <summary>
		/// 端数処理
		/// </summary>
		/// <returns>The float value.</returns>
		/// <param name="value">Value.</param>
		private float GetFloatValue(float value)
		{
			// 小数点以下の表示桁は最大2桁まで
			var digitsAfterDecimal = this.ViewModel.IsInchNotationArea ? 2 : 1;
			// Stepper values carry float error from repeated increments, e.g. about 0.30000001
			// after three 0.1 steps. Rounding to the shown digits stores 0.3. Math.Round uses
			// banker's rounding, so exact midpoints go to the even digit.
			return (float)Math.Round(value, digitsAfterDecimal);
		}

		#endregion Methods

		#region EventHandlers

		/// <summary>
		/// Downs the stepper action.
		/// </summary>
		/// <param name="sender">Sender.</param>
		[Action("DownStepperAction:")]
		private void DownStepperAction(NSStepper sender)
		{
			// 丸める
			this.ViewModel.EdgeCutRectBottom = this.GetFloatValue(sender.FloatValue);
		}

		/// <summary>
		/// Lefts the stepper action.
		/// </summary>
		/// <param name="sender">Sender.</param>
		[Action("LeftStepperAction:")]
		private void LeftStepperAction(NSStepper sender)
		{
			// 丸める
			this.ViewModel.EdgeCutRectLeft = this.GetFloatValue(sender.FloatValue);
		}

		/// <summary>
		/// Rights the stepper action.
		/// </summary>
		/// <param name="sender">Sender.</param>
		[Action("RightStepperAction:")]
		private void RightStepperAction(NSStepper sender)
		{
			// 丸める
			this.ViewModel.EdgeCutRectRight = this.GetFloatValue(sender.FloatValue);
		}

		/// <summary>
		/// Ups the stepper action.
		/// </summary>
		/// <param name="sender">Sender.</param>
		[Action("UpStepperAction:")]
		private void UpStepperAction(NSStepper sender)
		{
			// 丸める
			this.ViewModel.EdgeCutRectTop = this.GetFloatValue(sender.FloatValue);
		}

		#endregion EventHandlers
	}
}
