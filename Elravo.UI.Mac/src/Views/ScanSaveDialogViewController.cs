/*
 * Dialog that edits the File Save settings of a scan key menu. InitializeViews embeds a
 * FileSaveSettingViewController in the stack view and sets the button titles. SetBindings wires
 * the Default and Cancel buttons to commands. Save is enabled only while the destination path is
 * non-empty and SaveCommand is executable, and it is rechecked when either value changes. Those
 * change handlers are attached on first appearance and detached on window close. Saving stores the
 * destination as a bookmark before running SaveCommand.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.FileActionSetting;
using Elravo.UI.Resources.PCL.OEM.Strings;
using System.ComponentModel;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views
{
	using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	/// <summary>
	/// スキャンキーのメニューに設定されたFile Saveの設定をするためのダイアログ
	/// </summary>
	[MvxContentPresentationAttribute]
	[Register("ScanSaveDialogViewController")]
	public partial class ScanSaveDialogViewController : ElravoViewControllerBase
	{
		#region Constructors

		public ScanSaveDialogViewController(NativeHandle handle) : base(handle)
		{

			Initialize();

		}

		[Export("initWithCoder:")]
		public ScanSaveDialogViewController(NSCoder coder) : base(coder)
		{

			Initialize();
		}

		/// <summary>
		/// Loads the ScanSaveDialogView nib from the main bundle.
		/// </summary>
		public ScanSaveDialogViewController() : base("ScanSaveDialogView", NSBundle.MainBundle)
		{

			Initialize();
		}

		#endregion

		#region Methods
		
		void Initialize()
		{
		}

		#endregion

		#region Properties

		public new ScanSaveDialogView View
		{
			get { return (ScanSaveDialogView)base.View; }
		}

		public new ScanSaveDialogViewModel ViewModel
		{
			get { return (ScanSaveDialogViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override bool IsDialogViewController
		{
			get { return true; }
		}

		#endregion

		#region Overrides

		protected override void InitializeViews()
		{
			// ViewUtil must return a FileSaveSettingViewController here; otherwise the `as` cast
			// yields null and the next assignment throws.
			var fileSaveSettingViewController = ViewUtil.CreateViewController(this.ViewModel.FileActionSettingContent.FileSaveSettingViewModel) as FileSaveSettingViewController;
			// ScanSaveメニューの既定の保存先にする
			fileSaveSettingViewController.ShouldSetNormalScanDefaultDirectory = true;
			//レイアウト設定
			fileSaveSettingViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
			// Autoresizing-mask translation is turned off first so the stack view's constraints
			// alone place the embedded view.
			this.SaveActionSettingStackView.AddView(fileSaveSettingViewController.View, NSStackViewGravity.Leading);

			//Saveボタンタイトル設定
			SaveButton.Title = Resources.APP_SAVE_FUNCTION;
			//Cancelボタンタイトル設定
			CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
			//Defaultボタンタイトル設定
			DefaultButton.Title = Resources.APP_REVERT_TO_DEFAULT_FUNCTION;
		}

		protected override void SetBindings()
		{
			// Save is left out of this set: its click goes through PushSaveButton and its enabled
			// state through SetSaveButtonEnabled.
			var set = this.CreateBindingSet<ScanSaveDialogViewController, ScanSaveDialogViewModel>();

			//DefaultButton
			set.Bind(this.DefaultButton).To(vm => vm.SetToDefaultCommand);

			//CancelButton
			set.Bind(this.CancelButton).To(vm => vm.CancelCommand);

			set.Apply();

			// 保存ボタンの制御をする。
			SetSaveButtonEnabled();
		}

		protected override void OnViewAppearAtFirstTime()
		{
			base.OnViewAppearAtFirstTime();
			// Subscribed only once, on first appearance, and paired with the removals in
			// OnWindowClose so each handler is attached one time.
			this.ViewModel.FileActionSettingContent.FileSaveSettingViewModel.PropertyChanged += ViewModel_PropertyChanged;
			this.ViewModel.SaveCommand.PropertyChanged += SaveCommand_PropertyChanged;
		}

		protected override void OnWindowClose()
		{
			base.OnWindowClose();
			// Detaching here stops the view models from calling into this controller after its
			// window is closed.
			this.ViewModel.FileActionSettingContent.FileSaveSettingViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			this.ViewModel.SaveCommand.PropertyChanged -= SaveCommand_PropertyChanged;
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(FileSaveSettingViewModel.DestinationDirectory))
			{
				SetSaveButtonEnabled();
			}
		}

		private void SaveCommand_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The property name is matched as a literal string, so it must equal the name
			// SaveCommand raises exactly.
			if (e.PropertyName == "Executable")
			{
				SetSaveButtonEnabled();
			}
		}

		private void SetSaveButtonEnabled()
		{
			// DestinationDirectory itself must be non-null. For example, a Path of "" gives false,
			// and Save stays disabled even while SaveCommand is executable.
			var isDestinationExists = !string.IsNullOrEmpty(this.ViewModel.FileActionSettingContent.FileSaveSettingViewModel.DestinationDirectory.Path);
			var isExecutable = this.ViewModel.SaveCommand.Executable;

			SaveButton.Enabled = (isDestinationExists && isExecutable);
		}

		#endregion

		#region Elravo.Events

		/// <summary>
		/// 保存ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		partial void PushSaveButton(NSObject sender)
		{
			// The path is treated as a directory URL. The bookmark is written before the
			// Executable check, so it is saved even when the command does not run.
			var url = new NSUrl(this.ViewModel.FileActionSettingContent.FileSaveSettingViewModel.DestinationDirectory.Path, true);

			//sandboxアプリケーションの場合はアクセス権限含めてブックマークとして保存する
			BookmarkService.GetInstance().SaveUrl(BookmarkService.Key_Scan, url);

			//保存ボタン押下時の項目評価
			if (this.ViewModel.SaveCommand.Executable)
			{
				((MvxCommand)this.ViewModel.SaveCommand).Execute();
			}
		}

		#endregion
	}
}
