/*
 * Runs the macOS dialog where the email attachment action is set up: file name, file type and the
 * mail application shown. The labels, text field and option button are bound to the nested
 * FileSaveSettingViewModel through an MvvmCross binding set. The file type popup is synced by hand
 * in both directions: ChangeFileType writes the popup's index into the view model, and
 * FileSaveSettingViewModel_PropertyChanged pushes the view model's index back into the popup. That
 * handler is subscribed when the view first appears and removed when the window closes, so it only
 * runs while the dialog is open.
 */
using AppKit;
using Foundation;

using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM;
using System;
using System.ComponentModel;
using Controls = Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.FileActionSetting;

using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

/// <summary>
/// メール添付ファイルアクション設定 ダイアログ用 ViewController
/// </summary>
[Register("EmailActionSettingViewController")]
public class EmailActionSettingViewController : ElravoViewControllerBase
{

	#region Public Constructors

	public EmailActionSettingViewController(NativeHandle handle) : base(handle)
	{
		this.Initialize();
	}

	[Export("initWithCoder:")]
	public EmailActionSettingViewController(NSCoder coder) : base(coder)
	{
		this.Initialize();
	}

	/// <summary>
	/// Passes the nib name "EmailActionSettingView" and the main bundle to the base class, so the
	/// outlets below come from that nib.
	/// </summary>
	public EmailActionSettingViewController() : base("EmailActionSettingView", NSBundle.MainBundle)
	{
		this.Initialize();
	}

	private void Initialize()
	{
	}

	#endregion

	#region Private Properties

	/// <summary>
	/// The outlets are filled from the nib when the view loads. InitializeViews and SetBindings use
	/// them without null checks, so both need a loaded view.
	/// </summary>
	[Outlet]
	private NSTextField AppDescriptionLabel { get; set; }

	[Outlet]
	private NSImageView AppIconImage { get; set; }

	[Outlet]
	private NSTextField BaseFileNameExampleLabel { get; set; }

	[Outlet]
	private NSTextField FileNameErrorMessageLabel { get; set; }

	[Outlet]
	private NSTextField FileNameExampleLabel { get; set; }

	[Outlet]
	private NSTextField FileNameGuidanceLabel { get; set; }

	[Outlet]
	private NSTextField FileNameLabel { get; set; }

	[Outlet]
	private NSTextField FileNameTextField { get; set; }

	[Outlet]
	private NSTextField FileTypeLabel { get; set; }

	[Outlet]
	private NSTextField FileTypeMessageLabel { get; set; }

	[Outlet]
	private NSPopUpButton FileTypePopUp { get; set; }

	[Outlet]
	private NSButton OptionButton { get; set; }


	[Outlet]
	private NSTextField SelectAppLabel { get; set; }

	[Outlet]
	private NSPopUpButton SelectAppPopUp { get; set; }

	#endregion

	#region Public Properties

	/// <summary>
	/// A direct cast, so it throws InvalidCastException if the loaded view is not an
	/// EmailActionSettingView.
	/// </summary>
	public new EmailActionSettingView View => (EmailActionSettingView)base.View;

	public new EmailActionSettingViewModel ViewModel
	{
		get => (EmailActionSettingViewModel)base.ViewModel;
		set => base.ViewModel = value;
	}

	/// <summary>
	/// True の場合Modalとして表示
	/// </summary>
	protected override bool IsDialogViewController => true;

	#endregion

	#region Protected Methods

	/// <summary>
	/// メール添付ファイルアクション設定 ダイアログの初期表示前に呼出
	/// </summary>
	protected override void OnViewAppearAtFirstTime()
	{
		// The base runs first; then the controller subscribes to file-type changes made on the
		// view model side.
		base.OnViewAppearAtFirstTime();
		this.ViewModel.FileSaveSettingViewModel.PropertyChanged += this.FileSaveSettingViewModel_PropertyChanged;
	}

	/// <summary>
	/// ウィンドウ終了時処理
	/// </summary>
	protected override void OnWindowClose()
	{
		base.OnWindowClose();
		// Without this matching unsubscribe, the view model's event would keep the controller
		// alive and keep calling it after the popup has closed.
		this.ViewModel.FileSaveSettingViewModel.PropertyChanged -= this.FileSaveSettingViewModel_PropertyChanged;
	}

	/// <summary>
	/// 表示初期化
	/// </summary>
	protected override void InitializeViews()
	{
		// ファイル名
		this.FileNameLabel.StringValue = Resources.SCN_FILE_NAME + StringUtil.ColonAndSpace;
		// Each caption gets StringUtil.ColonAndSpace appended, so it reads as a label in front of
		// its value.
		this.FileNameExampleLabel.StringValue = Resources.SCN_FILE_NAME_EXAMPLE + StringUtil.ColonAndSpace;
		this.FileTypeLabel.StringValue = Resources.SCN_FILE_TYPE + StringUtil.ColonAndSpace;

		// オプション
		this.OptionButton.Title = Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;

		// アプリケーション
		this.SelectAppLabel.StringValue = Resources.SCN_APPLICATION_NAME + StringUtil.ColonAndSpace;

		// ファイル名エラー
		this.FileNameErrorMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Controls.Colors.Error);
		// ファイル名例
		this.BaseFileNameExampleLabel.TextColor = ColorUtil.ConvertNSColorFromString(Controls.Colors.Sub);
		// ファイル種別エラー
		this.FileTypeMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Controls.Colors.Error);

		// ファイル保存形式
		this.FileTypePopUp.RemoveAllItems();
		// The items are rebuilt in FileTypeCollection order, so popup index N is collection entry
		// N. That is why SelectedFileTypeIndex is used directly as the popup index here and in
		// both sync methods. RemoveAllItems above keeps a second call from adding duplicates.
		foreach (var fileType in this.ViewModel.FileSaveSettingViewModel.FileTypeCollection)
		{
			this.FileTypePopUp.AddItem(fileType.DisplayName);
		}
		this.FileTypePopUp.SelectItem(this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex);


		// With an empty MailerCollection, the description label and icon keep whatever the nib
		// set.
		if (this.ViewModel.MailerCollection.Count > 0)
		{
			this.AppDescriptionLabel.StringValue = this.ViewModel.MailerCollection[0].DisplayName;
			// The label shows the first mailer's DisplayName, but the icon is looked up by the
			// fixed bundle identifier com.apple.mail, not from the collection entry.
			NSImage image = NSWorkspace.SharedWorkspace.IconForFile(NSWorkspace.SharedWorkspace.AbsolutePathForAppBundle("com.apple.mail"));
			// If no image comes back, the image view keeps its nib image.
			if (image != null)
			{
				this.AppIconImage.Image = image;
			}
		}
	}

	/// <summary>
	/// バインディング登録
	/// </summary>
	protected override void SetBindings()
	{
		// The file name field is bound to BaseFileName through a converter that limits input to
		// ScanActionService.ScanFileNameLimitCount characters. The error label's Hidden is bound
		// to the inverted HasFileNameError, while the example, example caption and guidance labels
		// take HasFileNameError directly, so the two groups swap visibility. The option button is
		// hidden when FileTypeOptionAvaiablility is false and runs OpenOptionDillogCommand when
		// activated.
		MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<EmailActionSettingViewController, EmailActionSettingViewModel> bindingSet = this.CreateBindingSet<EmailActionSettingViewController, EmailActionSettingViewModel>();
		// ファイル名
		bindingSet.Bind(this.FileNameTextField).For(v => v.StringValue).To(vm => vm.FileSaveSettingViewModel.BaseFileName).WithConversion(new StringToLimitedCharsConverter(this.FileNameTextField, ScanActionService.ScanFileNameLimitCount));
		// ファイル名エラーメッセージ
		bindingSet.Bind(this.FileNameErrorMessageLabel).For(v => v.StringValue).To(vm => vm.FileSaveSettingViewModel.FileNameErrorMessage);
		// ファイル名整合性文言
		bindingSet.Bind(this.FileNameGuidanceLabel).For(v => v.StringValue).To(vm => vm.FileSaveSettingViewModel.FileNameGuidance);
		// ファイル名サンプル
		bindingSet.Bind(this.BaseFileNameExampleLabel).For(v => v.StringValue).To(vm => vm.FileSaveSettingViewModel.BaseFileNameExample);
		// ファイル種別生成失敗メッセージ
		bindingSet.Bind(this.FileTypeMessageLabel).For(v => v.StringValue).To(vm => vm.FileSaveSettingViewModel.SetOptions);
		// [オプション] ボタン
		bindingSet.Bind(this.OptionButton).For("Activated").To(vm => vm.FileSaveSettingViewModel.OpenOptionDillogCommand);
		// ファイル種別依存はボタン表示
		bindingSet.Bind(this.OptionButton).For(v => v.Hidden).To(vm => vm.FileSaveSettingViewModel.FileTypeOptionAvaiablility).WithConversion(new InvertBoolConverter());
		// ファイル名チェックエラーメッセージ表示制御
		bindingSet.Bind(this.FileNameErrorMessageLabel).For(v => v.Hidden).To(vm => vm.FileSaveSettingViewModel.HasFileNameError).WithConversion(new InvertBoolConverter());
		// ファイル名サンプル表示制御
		bindingSet.Bind(this.BaseFileNameExampleLabel).For(v => v.Hidden).To(vm => vm.FileSaveSettingViewModel.HasFileNameError);
		// ファイル名例ラベル表示制御
		bindingSet.Bind(this.FileNameExampleLabel).For(v => v.Hidden).To(vm => vm.FileSaveSettingViewModel.HasFileNameError);
		// ファイル名整合性ガイダンス表示制御
		bindingSet.Bind(this.FileNameGuidanceLabel).For(v => v.Hidden).To(vm => vm.FileSaveSettingViewModel.HasFileNameError);

		// Under MvvmCross, none of the bindings described above take effect until the set is
		// applied.
		bindingSet.Apply();
	}

	#endregion

	#region Private Methods

	private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
	}

	/// <summary>
	/// Only SelectedFileTypeIndex matters here; all other property names are ignored. Example: the
	/// user picks item 2, ChangeFileType stores 2, and if the view model then raises this event the
	/// popup is already at 2, so nothing is re-selected.
	/// </summary>
	private void FileSaveSettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// ファイル種別 インデックス変更時
		if (e.PropertyName == "SelectedFileTypeIndex")
		{
			int storedIndex = this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex;
			// 値が異なる場合
			if (this.FileTypePopUp.IndexOfSelectedItem != storedIndex)
			{
				// A programmatic SelectItem does not send the popup's action, so this cannot call
				// back into ChangeFileType.
				this.FileTypePopUp.SelectItem(storedIndex);
			}
		}
	}

	[Action("ChangeEmailApp:")]
	private void ChangeEmailApp(NSObject sender)
	{
	}

	[Action("ChangeFileType:")]
	private void ChangeFileType(NSObject sender)
	{
		// The sender is cast to NSPopUpButton, so this action must only be wired to a popup. With
		// nothing selected, IndexOfSelectedItem gives -1, and that is what would be stored.
		int storedIndex = (int)((NSPopUpButton)sender).IndexOfSelectedItem;
		// 値が異なる場合
		if (this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex != storedIndex)
		{
			// The value is written only on a real change, so choosing the item that is already
			// selected causes no property write.
			this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex = storedIndex;
		}
	}



	#endregion

	#region Designer generated code

	/// <summary>
	/// Every outlet is disposed and then set to null. The null checks make a second call do
	/// nothing.
	/// </summary>
	private void ReleaseDesignerOutlets()
	{
		if (this.BaseFileNameExampleLabel != null)
		{
			this.BaseFileNameExampleLabel.Dispose();
			this.BaseFileNameExampleLabel = null;
		}
		if (this.FileNameErrorMessageLabel != null)
		{
			this.FileNameErrorMessageLabel.Dispose();
			this.FileNameErrorMessageLabel = null;
		}
		if (this.FileNameExampleLabel != null)
		{
			this.FileNameExampleLabel.Dispose();
			this.FileNameExampleLabel = null;
		}
		if (this.FileNameGuidanceLabel != null)
		{
			this.FileNameGuidanceLabel.Dispose();
			this.FileNameGuidanceLabel = null;
		}
		if (this.FileNameLabel != null)
		{
			this.FileNameLabel.Dispose();
			this.FileNameLabel = null;
		}
		if (this.FileNameTextField != null)
		{
			this.FileNameTextField.Dispose();
			this.FileNameTextField = null;
		}
		if (this.FileTypeLabel != null)
		{
			this.FileTypeLabel.Dispose();
			this.FileTypeLabel = null;
		}
		if (this.FileTypeMessageLabel != null)
		{
			this.FileTypeMessageLabel.Dispose();
			this.FileTypeMessageLabel = null;
		}
		if (this.FileTypePopUp != null)
		{
			this.FileTypePopUp.Dispose();
			this.FileTypePopUp = null;
		}
		if (this.OptionButton != null)
		{
			this.OptionButton.Dispose();
			this.OptionButton = null;
		}
		if (this.SelectAppLabel != null)
		{
			this.SelectAppLabel.Dispose();
			this.SelectAppLabel = null;
		}
		if (this.SelectAppPopUp != null)
		{
			this.SelectAppPopUp.Dispose();
			this.SelectAppPopUp = null;
		}

		if (this.AppIconImage != null)
		{
			this.AppIconImage.Dispose();
			this.AppIconImage = null;
		}
		if (this.AppDescriptionLabel != null)
		{
			this.AppDescriptionLabel.Dispose();
			this.AppDescriptionLabel = null;
		}
	}

	#endregion
}
