/*
 * Drives the drop-colour selection panel by hand rather than through MvvmCross bindings, since
 * SetBindings is empty. Each radio-button action writes one DropColor value into the view model,
 * and the two custom-colour buttons both run SettingCommand. InitializeViews sets the localized
 * titles, subscribes to the view model's PropertyChanged, and then sets the starting state of the
 * radio buttons, custom-button enabling, swatch colour and custom-control visibility. After that,
 * DropColor changes resync the radios and custom buttons, and DropOutCustomColor changes repaint
 * the swatch. The custom-hidden flag is read only during InitializeViews.
 */
using System;
using System.CodeDom.Compiler;
using AppKit;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog
{
	[Foundation.Register ("DropColorSelectSettingViewController")]
	public class DropColorSelectSettingViewController : Elravo.UI.Mac.Views.Base.ElravoViewControllerBase
	{
		#region Constructors

		public DropColorSelectSettingViewController (ObjCRuntime.NativeHandle handle) : base (handle) { Initialize (); }

		[Foundation.Export ("initWithCoder:")]
		public DropColorSelectSettingViewController (Foundation.NSCoder coder) : base (coder) { Initialize (); }

		/// <summary>
		/// Loads the nib named DropColorSelectSettingView from the main bundle.
		/// </summary>
		public DropColorSelectSettingViewController () : base ("DropColorSelectSettingView", Foundation.NSBundle.MainBundle) { Initialize (); }
		void Initialize ()
		{
		}

		#endregion

		/// <summary>
		/// These are hard casts, so an InvalidCastException follows if the nib view or the assigned
		/// view model is of another type.
		/// </summary>
		public new Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog.DropColorSelectSettingView View => (Elravo.UI.Mac.Views.AdvancedScanSettingDialog.OptionDialog.DropColorSelectSettingView)base.View;
		public new Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog.DropColorSelectSettingViewModel ViewModel {
			get => (Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog.DropColorSelectSettingViewModel)base.ViewModel;
			set => base.ViewModel = value;
		}

		protected override bool IsDialogViewController => false;

		#region イベントハンドラー

		/// <summary>
		/// Radio clicks only set DropColor. The on/off states of all five radios are then set by
		/// UpdateRadioButtonViewState, once the view model reports the DropColor change through the
		/// PropertyChanged handler.
		/// </summary>
		[Foundation.Action ("BlueRadioButtonAction:")]
		private void BlueRadioButtonAction (AppKit.NSButton sender)
		{
			ViewModel.DropColor = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_BLUE;
		}

		/// <summary>
		/// The chromatic option maps to DROPCOLOR_CHROMATIC_COLOR rather than to a colour of its own.
		/// </summary>
		[Foundation.Action ("ChromaticRadioButtonAction:")]
		private void ChromaticRadioButtonAction (AppKit.NSButton sender)
		{
			ViewModel.DropColor = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_CHROMATIC_COLOR;
		}

		/// <summary>
		/// Clicking the colour swatch does the same as the setting button, so both routes end in
		/// the same SettingCommand.
		/// </summary>
		[Foundation.Action ("CustomColorDisplayAction:")]
		private void CustomColorDisplayAction (Foundation.NSObject sender)
		{
			// 設定ボタンを押したのと同等の動作
			ViewModel.SettingCommand.Execute ();
		}

		/// <summary>
		/// SettingCommand is executed without a parameter; what follows is decided by the view
		/// model.
		/// </summary>
		[Foundation.Action ("CustomColorSettingAction:")]
		private void CustomColorSettingAction (Foundation.NSObject sender)
		{
			// ダイアログ設定ボタン押下時はVM側に処理させる
			ViewModel.SettingCommand.Execute ();
		}

		[Foundation.Action ("CustomRadioButtonAction:")]
		private void CustomRadioButtonAction (AppKit.NSButton sender)
		{
			ViewModel.DropColor = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_CUSTOM;
		}

		[Foundation.Action ("GreenRadioButtonAction:")]
		private void GreenRadioButtonAction (AppKit.NSButton sender)
		{
			ViewModel.DropColor = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_GREEN;
		}

		[Foundation.Action ("RedRadioButtonAction:")]
		private void RedRadioButtonAction (AppKit.NSButton sender)
		{
			ViewModel.DropColor = Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_RED;
		}

		#endregion

		#region イベント

		/// <summary>
		/// Property names are matched as string literals, so renaming DropColor or
		/// DropOutCustomColor in the view model silently stops these updates. A DropColor change
		/// also forces the setting button's state to off, so it does not keep an on state from an
		/// earlier click.
		/// </summary>
		private void ViewModel_PropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// プロパティ名判定
			if (e.PropertyName == "DropColor") {
				// 色抜き指定ラジオボタンの状態を更新
				UpdateRadioButtonViewState ();
				// 色抜ユーザー色設定および参照ボタンの状態を更新
				UpdateCustomColorButtonsState ();
				// 色抜きユーザ色設定ボタンのステートをクリア
				CustomColorSettingButton.State = NSCellStateValue.NSOffState;
			} else if (e.PropertyName == "DropOutCustomColor") {
				// ボタンの色を更新
				UpdateCustomColorDisplayButtonColor ();
			}
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// Order matters here. The handler is attached before the initial updates, so changes
		/// raised from this point on are reflected, and the four update calls then apply the state
		/// the view model already holds. Outlets must be connected and ViewModel set, or the first
		/// access throws a NullReferenceException.
		/// </summary>
		protected override void InitializeViews ()
		{
			// Native属性変更可能テキスト初期化
			SelectColorLabel.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR_SELECT_LABEL + Utils.StringUtil.ColonAndSpace;
			ChromaticRadioButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR_SELECT_CHROMATIC;
			RedRadioButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR_SELECT_RED;
			GreenRadioButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR_SELECT_GREEN;
			BlueRadioButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR_SELECT_BLUE;
			CustomRadioButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DROP_COLOR_SELECT_CUSTOM;

			// ビューモデルのプロパティ変更に対し、コントローラが状態を更新する様にハンドラポインタを接続
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;

			// 色抜き指定ラジオボタンの初期状態を設定
			UpdateRadioButtonViewState ();
			// 色抜ユーザー色設定および参照ボタンの初期状態を設定
			UpdateCustomColorButtonsState ();
			// ユーザー色再表示ボタンの色を初期設定
			UpdateCustomColorDisplayButtonColor ();
			// ユーザー色再表示ボタンの表示状態を更新
			UpdateCustomColorButtonDisplayState ();
		}

		protected override void SetBindings ()
		{
		}

		/// <summary>
		/// Each known DropColor turns exactly one radio on and the other four off. For example,
		/// DROPCOLOR_GREEN leaves only GreenRadioButton on.
		/// </summary>
		private void UpdateRadioButtonViewState ()
		{
			// コントロールの状態を更新
			switch (ViewModel.DropColor) {
			case Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_CHROMATIC_COLOR:
				// 無彩色
				ChromaticRadioButton.State = NSCellStateValue.NSOnState;
				RedRadioButton.State = NSCellStateValue.NSOffState;
				GreenRadioButton.State = NSCellStateValue.NSOffState;
				BlueRadioButton.State = NSCellStateValue.NSOffState;
				CustomRadioButton.State = NSCellStateValue.NSOffState;
				break;
			case Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_RED:
				// 赤
				ChromaticRadioButton.State = NSCellStateValue.NSOffState;
				RedRadioButton.State = NSCellStateValue.NSOnState;
				GreenRadioButton.State = NSCellStateValue.NSOffState;
				BlueRadioButton.State = NSCellStateValue.NSOffState;
				CustomRadioButton.State = NSCellStateValue.NSOffState;
				break;
			case Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_GREEN:
				// 緑
				ChromaticRadioButton.State = NSCellStateValue.NSOffState;
				RedRadioButton.State = NSCellStateValue.NSOffState;
				GreenRadioButton.State = NSCellStateValue.NSOnState;
				BlueRadioButton.State = NSCellStateValue.NSOffState;
				CustomRadioButton.State = NSCellStateValue.NSOffState;
				break;
			case Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_BLUE:
				// 青
				ChromaticRadioButton.State = NSCellStateValue.NSOffState;
				RedRadioButton.State = NSCellStateValue.NSOffState;
				GreenRadioButton.State = NSCellStateValue.NSOffState;
				BlueRadioButton.State = NSCellStateValue.NSOnState;
				CustomRadioButton.State = NSCellStateValue.NSOffState;
				break;
			case Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_CUSTOM:
				// カスタム
				ChromaticRadioButton.State = NSCellStateValue.NSOffState;
				RedRadioButton.State = NSCellStateValue.NSOffState;
				GreenRadioButton.State = NSCellStateValue.NSOffState;
				BlueRadioButton.State = NSCellStateValue.NSOffState;
				CustomRadioButton.State = NSCellStateValue.NSOnState;
				break;
			// Any other enum value leaves all five radios off rather than keeping a stale
			// selection.
			default:
				// 該当なし
				ChromaticRadioButton.State = NSCellStateValue.NSOffState;
				RedRadioButton.State = NSCellStateValue.NSOffState;
				GreenRadioButton.State = NSCellStateValue.NSOffState;
				BlueRadioButton.State = NSCellStateValue.NSOffState;
				CustomRadioButton.State = NSCellStateValue.NSOffState;
				break;
			}
		}

		#endregion

		#region 色抜きユーザー色関連メソッド

		/// <summary>
		/// The setting and swatch buttons are enabled only while DROPCOLOR_CUSTOM is selected, and they
		/// are re-evaluated on every DropColor change.
		/// </summary>
		private void UpdateCustomColorButtonsState ()
		{
			// カスタムオプションが指定している時のみ
			var enable = ViewModel.DropColor == Common.Descriptor.Element.ScanAdvancedOption.Types.DropColor.DROPCOLOR_CUSTOM;
			CustomColorSettingButton.Enabled = enable;
			CustomColorDisplayButton.Enabled = enable;
		}

		#endregion

		#region ユーザー色再表示ボタン

		/// <summary>
		/// Each colour component is divided by 255 to fit the 0.0–1.0 range of NSColor.FromRgb. For
		/// example, a red of 128 becomes 128 / 255 ≈ 0.502, and 255 becomes 1.0.
		/// </summary>
		private void UpdateCustomColorDisplayButtonColor ()
		{
			// ボタンの背景を変更
			//	※XamarinMacのRGBは0.0～1.0指定
			CustomColorDisplayButton.BackgroundColor = NSColor.FromRgb (
				ViewModel.DropOutCustomColor.Red / (float)Byte.MaxValue,
				ViewModel.DropOutCustomColor.Green / (float)Byte.MaxValue,
				ViewModel.DropOutCustomColor.Blue / (float)Byte.MaxValue);
		}

		#endregion

		#region 制御

		/// <summary>
		/// The custom radio button and both custom buttons are hidden or shown together. This runs
		/// only from InitializeViews, so a later change to DropColorCustomHidden is not reflected.
		/// </summary>
		private void UpdateCustomColorButtonDisplayState ()
		{
			CustomRadioButton.Hidden = ViewModel.DropColorCustomHidden;
			CustomColorSettingButton.Hidden = ViewModel.DropColorCustomHidden;
			CustomColorDisplayButton.Hidden = ViewModel.DropColorCustomHidden;
		}

		#endregion

		#region Outlets

		[Foundation.Outlet]
		AppKit.NSButton BlueRadioButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSButton ChromaticRadioButton { get; set; }

		/// <summary>
		/// A custom button type whose BackgroundColor shows the current custom drop-out colour.
		/// </summary>
		[Foundation.Outlet]
		Elravo.UI.Mac.Views.Custom.ColorDisplayButton CustomColorDisplayButton { get; set; }

		/// <summary>
		/// Its state is reset to off on every DropColor change in the property handler.
		/// </summary>
		[Foundation.Outlet]
		AppKit.NSButton CustomColorSettingButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSButton CustomRadioButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSButton GreenRadioButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSButton RedRadioButton { get; set; }

		[Foundation.Outlet]
		AppKit.NSTextField SelectColorLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (BlueRadioButton != null) {
				BlueRadioButton.Dispose ();
				BlueRadioButton = null;
			}

			if (ChromaticRadioButton != null) {
				ChromaticRadioButton.Dispose ();
				ChromaticRadioButton = null;
			}

			if (CustomColorSettingButton != null) {
				CustomColorSettingButton.Dispose ();
				CustomColorSettingButton = null;
			}

			if (CustomRadioButton != null) {
				CustomRadioButton.Dispose ();
				CustomRadioButton = null;
			}

			if (GreenRadioButton != null) {
				GreenRadioButton.Dispose ();
				GreenRadioButton = null;
			}

			if (RedRadioButton != null) {
				RedRadioButton.Dispose ();
				RedRadioButton = null;
			}

			if (SelectColorLabel != null) {
				SelectColorLabel.Dispose ();
				SelectColorLabel = null;
			}

			if (CustomColorDisplayButton != null) {
				CustomColorDisplayButton.Dispose ();
				CustomColorDisplayButton = null;
			}
		}

		#endregion
	}
}
