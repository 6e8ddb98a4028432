/*
 * Drives a dialog where the user sets up an email action: a file name, a file type, its options,
 * and which mail application to use. InitializeViews fills the labels and both pop-up menus from
 * the view model, and SetBindings links the file-name text, the messages and their visibility to
 * FileSaveSettingViewModel. Pop-up selections are kept in step both ways: the action handlers push
 * the user's choice into the view model, and the PropertyChanged handler moves the pop-up when the
 * view model changes. That handler is attached when the view first appears and detached when the
 * window closes.
 */
using System;

using Foundation;
using AppKit;
using ObjCRuntime;

using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Binding.BindingContext;

using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Resources.PCL.Controls;
using L = Elravo.UI.Resources.PCL.Strings.Resources;

using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Services;

using System.ComponentModel;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
	[Register("EmailActionSettingViewController")]
	public partial class EmailActionSettingViewController : ElravoViewControllerBase
	{
		#region Constructor

		public EmailActionSettingViewController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}

		[Export ("initWithCoder:")]
		public EmailActionSettingViewController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Loads the view from the nib named "EmailActionSettingView" in the main bundle. The other
		/// two constructors are the runtime entry points for native handles and for decoding from a
		/// coder, and all three end in the empty Initialize.
		/// </summary>
		public EmailActionSettingViewController () : base ("EmailActionSettingView", NSBundle.MainBundle)
		{
			Initialize ();
		}

		void Initialize ()
		{
		}
		#endregion

		/// <summary>
		/// Gets the view
		/// </summary>
		/// <value>The view.</value>
		public new EmailActionSettingView View {
			// A direct cast, so this throws if the loaded view is not an EmailActionSettingView.
			get { return (EmailActionSettingView)base.View; }
		}

		public new EmailActionSettingViewModel ViewModel {
			get { return (EmailActionSettingViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override bool IsDialogViewController { get { return true; } }

		#region Event Handler

		protected override void OnViewAppearAtFirstTime ()
		{
			// Subscribing here, and removing the same handler in OnWindowClose, keeps one
			// subscription per shown window. This stops the view model from calling back into a
			// closed window's pop-up.
			base.OnViewAppearAtFirstTime ();

			// ViewModel.FileSaveSettingViewModelのプロパティ値変更イベントの登録
			ViewModel.FileSaveSettingViewModel.PropertyChanged += FileSaveSettingViewModel_PropertyChanged;
		}

		protected override void OnWindowClose() {
			// The base close logic runs first, and then the handler added in
			// OnViewAppearAtFirstTime is detached.
			base.OnWindowClose();

			// ViewModel.FileSaveSettingViewModelのプロパティ値変更イベントの解除
			ViewModel.FileSaveSettingViewModel.PropertyChanged -= FileSaveSettingViewModel_PropertyChanged;
		}
        #endregion

		/// <summary>
		/// Initializes the views.
		/// </summary>
		protected override void InitializeViews ()
		{
			// Each caption is localized text followed by a colon separator. The option button
			// takes its title without that suffix.
			FileNameLabel.StringValue = L.SCN_FILE_NAME + StringUtil.ColonAndSpace;
			FileNameExampleLabel.StringValue = L.SCN_FILE_NAME_EXAMPLE + StringUtil.ColonAndSpace;
			FileTypeLabel.StringValue = L.SCN_FILE_TYPE + StringUtil.ColonAndSpace;
			OptionButton.Title = L.APP_SETTING_OPEN_DIALOG_FUNCTION;
			SelectAppLabel.StringValue = L.SCN_APPLICATION_NAME + StringUtil.ColonAndSpace;

			// メッセージ欄の文字色
			FileNameErrorMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString (Colors.Error);
			BaseFileNameExampleLabel.TextColor = ColorUtil.ConvertNSColorFromString (Colors.Sub);
			FileTypeMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString (Colors.Error);

			// ファイル種別
			FileTypePopUp.RemoveAllItems();
			// Items are added in collection order, so a pop-up index equals a FileTypeCollection
			// index. For example, the third entry is index 2 in both, and the index-based handlers
			// below rely on this.
			foreach (var item in ViewModel.FileSaveSettingViewModel.FileTypeCollection)
			{
				FileTypePopUp.AddItem(item.DisplayName);
			}
			// The selection is made only after the menu is filled. Selecting an index in an empty
			// menu would have no item to pick.
			FileTypePopUp.SelectItem(ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex);

			// アプリケーション
			SelectAppPopUp.RemoveAllItems();
			foreach (var item in ViewModel.MailerCollection)
			{
				SelectAppPopUp.AddItem(item.DisplayName);
			}
			// Same ordering rule as the file-type pop-up, with indexes matching MailerCollection.
			SelectAppPopUp.SelectItem(ViewModel.SelectedMailerIndex);
		}

		/// <summary>
		/// Sets the bindings.
		/// </summary>
		protected override void SetBindings ()
		{
			// With HasFileNameError true, the error label shows while the example and guidance
			// labels hide; when it is false the reverse happens. The option button hides when
			// FileTypeOptionAvaiablility is false. The file-name field uses a converter that takes
			// the field and ScanFileNameLimitCount.
			var set = this.CreateBindingSet<EmailActionSettingViewController, ScanToEmailDialogViewModel>();

			// ファイル名ボックス
			set.Bind (FileNameTextField)
				.For (v => v.StringValue)
				.To (vm => vm.FileSaveSettingViewModel.BaseFileName)
				.WithConversion(new StringToLimitedCharsConverter(FileNameTextField, ScanActionService.ScanFileNameLimitCount));

			// ファイル名無効メッセージ
			set.Bind(FileNameErrorMessageLabel)
				.For(v => v.StringValue)
				.To(vm => vm.FileSaveSettingViewModel.FileNameErrorMessage);

			// ファイル名入力ガイダンス文字列
			set.Bind (FileNameGuidanceLabel)
				.For (v => v.StringValue)
				.To (vm => vm.FileSaveSettingViewModel.FileNameGuidance);

			// ファイル名サンプル（ベース文字列部分）
			set.Bind(BaseFileNameExampleLabel)
				.For(v => v.StringValue)
				.To(vm => vm.FileSaveSettingViewModel.BaseFileNameExample);

			// オプションボタン
			set.Bind (OptionButton).For ("Activated").To (vm => vm.FileSaveSettingViewModel.OpenOptionDillogCommand);

			// ファイル種別のオプションメッセージ
			set.Bind (FileTypeMessageLabel)
				.For (v => v.StringValue)
				.To (vm => vm.FileSaveSettingViewModel.SetOptions);

			// オプションボタンの活性状態
			set.Bind(OptionButton)
				.For(v => v.Hidden)
				.To(vm => vm.FileSaveSettingViewModel.FileTypeOptionAvaiablility)
				.WithConversion(new InvertBoolConverter(), null);

			// ファイル名無効メッセージ
			set.Bind(FileNameErrorMessageLabel)
				.For(v => v.Hidden)
				.To(vm => vm.FileSaveSettingViewModel.HasFileNameError)
				.WithConversion(new InvertBoolConverter(), null);

			// ファイル名サンプル（ベース文字列部分）
			set.Bind(BaseFileNameExampleLabel)
				.For(v => v.Hidden)
				.To(vm => vm.FileSaveSettingViewModel.HasFileNameError);

			// ファイル名サンプル（プレビュー部分）
			set.Bind(FileNameExampleLabel)
				.For(v => v.Hidden)
				.To(vm => vm.FileSaveSettingViewModel.HasFileNameError);

			// ファイル名入力ガイダンス文字列
			set.Bind (FileNameGuidanceLabel)
				.For (v => v.Hidden)
				.To (vm => vm.FileSaveSettingViewModel.HasFileNameError);

			// None of the bindings described above take effect until Apply runs.
			set.Apply ();
		}

		#region Private methods

		/// <summary>
		/// ViewModelのプロパティ値変更時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		void ViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "SelectedMailerIndex") {
				var selectedAppIndex = ViewModel.SelectedMailerIndex;
				// Selecting only when the index differs means a change that came from the pop-up
				// itself does not re-select the same item.
				if (SelectAppPopUp.IndexOfSelectedItem != selectedAppIndex) {
					SelectAppPopUp.SelectItem (selectedAppIndex);
				}
			}
		}

		/// <summary>
		/// ファイル保存設定ViewModelのプロパティ値変更時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		void FileSaveSettingViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			// Reacts only to SelectedFileTypeIndex, matching the name as a literal string. Other
			// property changes on the file-save view model are ignored.
			if (e.PropertyName == "SelectedFileTypeIndex") {
				var selectedFileTypeIndex = ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex;
				// Same guard as the mail-app handler. Together with ChangeFileType, it stops a
				// view-to-model-to-view round trip from repeating work.
				if (FileTypePopUp.IndexOfSelectedItem != selectedFileTypeIndex) {
					FileTypePopUp.SelectItem (selectedFileTypeIndex);
				}
			}
		}

		/// <summary>
		/// メールアプリケーション選択変更時のアクション
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		partial void ChangeEmailApp (NSObject sender)
		{
			// The native nint index is narrowed to int so it can be compared with
			// SelectedMailerIndex. Because of the as-cast, a sender that is not a pop-up button
			// gives a null dereference.
			var selectedAppIndex = (int)(sender as NSPopUpButton).IndexOfSelectedItem;
			if (ViewModel.SelectedMailerIndex != selectedAppIndex) {
				ViewModel.SelectedMailerIndex = selectedAppIndex;
			}
		}

		/// <summary>
		/// ファイル種別選択変更時のアクション
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		partial void ChangeFileType (NSObject sender)
		{
			// Reads the pop-up's index, which matches FileTypeCollection order. It writes the view
			// model only when the value changed, so choosing the current type again sets nothing.
			var selectedFileTypeIndex = (int)(sender as NSPopUpButton).IndexOfSelectedItem;
			if (ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex != selectedFileTypeIndex) {
				ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex = selectedFileTypeIndex;
			}
		}
		#endregion
	}
}
