/*
 * Connects the file-save settings view to its view model. InitializeViews fills the fixed label
 * texts and colors, builds the file-type pull-down from the view model's collection, and can
 * replace the destination directory with the saved scan bookmark. SetBindings links the text
 * fields, labels, buttons and checkbox to view model properties through MvvmCross, then draws the
 * directory icon. The pull-down selection and the icon are not bound, so they are kept in step by
 * hand. The action method copies a user pick into the view model, and a PropertyChanged handler
 * copies view model changes back to the view. That handler is added on first appearance and
 * removed when the window closes.
 */
namespace Elravo.UI.Mac.Views.FileActionSetting
{
    using AppKit;
    using Foundation;
    using MvvmCross.Binding.BindingContext;
    using ObjCRuntime;
    using Elravo.UI.Core.DisplayObjects;
    using Elravo.UI.Core.Services;
    using Elravo.UI.Core.ViewModels;
    using Elravo.UI.Mac.Services;
    using Elravo.UI.Mac.Utils;
    using Elravo.UI.Mac.Views.Base;
    using Elravo.UI.Mac.Views.Converters;
    using System;

    /// <summary>
    /// ファイル保存設定ビューのビューコントローラです。
    /// </summary>
    [Register(nameof(FileSaveSettingViewController))]
    public class FileSaveSettingViewController : ElravoViewControllerBase
    {
        #region Constructor
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="handle">ネイティブのオブジェクトへのポインタです。</param>
        public FileSaveSettingViewController(NativeHandle handle) : base(handle)
        {
            // The runtime uses this constructor when it wraps an existing native object. Like the
            // other two constructors, it ends in the empty Initialize.
            this.Initialize();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="coder">シリアライズされたオブジェクトデータへのアクセサです。</param>
        [Export("initWithCoder:")]
        public FileSaveSettingViewController(NSCoder coder) : base(coder)
        {
            // Used when the controller is loaded from an archived interface file through
            // initWithCoder:.
            this.Initialize();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public FileSaveSettingViewController() : base("FileSaveSettingView", NSBundle.MainBundle)
        {
            // Loads the nib named "FileSaveSettingView" from the main bundle.
            this.Initialize();
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        private void Initialize()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// ビューです。
        /// </summary>
        public new FileSaveSettingView View => ((FileSaveSettingView)base.View);

        /// <summary>
        /// ビューモデルです。
        /// </summary>
        public new FileSaveSettingViewModel ViewModel
        {
            get
            {
                // The direct cast throws InvalidCastException if the base holds a different view
                // model type. A null value is returned as null.
                return ((FileSaveSettingViewModel)base.ViewModel);
            }

            set
            {
                // Stores the value without checking its type, so a wrong type only fails later,
                // when the getter casts it.
                base.ViewModel = value;
            }
        }

        /// <summary>
        /// ダイアログの子ビューコントローラーかどうかを取得します。
        /// </summary>
        protected override bool IsDialogViewController => false;
        #endregion

        #region Properties (UI)
        /// <summary> 参照ボタン</summary>
        [Outlet]
        private NSButton BrowseFolderButton { get; set; }
        /// <summary> 保存先ディレクトリパス</summary>
        [Outlet]
        private NSTextField DestinationDirectoryPathLabel { get; set; }
        /// <summary> 保存先アイコン</summary>
        [Outlet]
        private NSImageView DirectoryImageView { get; set; }
        /// <summary> ファイル名エラー</summary>
        [Outlet]
        private NSTextField FileNameErrorMessageLabel { get; set; }
        /// <summary> ファイル名例示</summary>
        [Outlet]
        private NSTextField FileNameExampleLabel { get; set; }
        /// <summary> ファイル名サンプル</summary>
        [Outlet]
        private NSTextField FileNameExampleValueLabel { get; set; }
        /// <summary> ファイル名ガイダンス</summary>
        [Outlet]
        private NSTextField FileNameGuidanceLabel { get; set; }
        /// <summary> ファイル名</summary>
        [Outlet]
        private NSTextField FileNameLabel { get; set; }
        /// <summary> ファイル名入力</summary>
        [Outlet]
        private NSTextField FileNameTextField { get; set; }
        /// <summary> ファイル形式ラベル</summary>
        [Outlet]
        private NSTextField FileTypeLabel { get; set; }
        /// <summary> ファイル形式選択</summary>
        [Outlet]
        private NSPopUpButton FileTypePullDown { get; set; }
        /// <summary> 詳細設定ボタン</summary>
        [Outlet]
        private NSButton OptionButton { get; set; }
        /// <summary> パスワードラベル</summary>
        [Outlet]
        private NSTextField PasswordLabel { get; set; }
        /// <summary> 保存先ラベル</summary>
        [Outlet]
        private NSTextField SavePlaceLabel { get; set; }
        /// <summary> フォルダを開く</summary>
        [Outlet]
        private NSButton ShouldOpenDirectoryCheckbox { get; set; }
        #endregion

        #region DisplayObjects
        /// <summary> 保存先ディレクトリに通常スキャンの初期値を設定するかどうか</summary>
        public bool ShouldSetNormalScanDefaultDirectory { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// 参照ボタンイベント
        /// </summary>
        /// <param name="sender">参照ボタン</param>
        [Action("BrowseFolderButtonClicked:")]
        private void BrowseFolderButtonClicked(NSButton sender)
        {
            // Checks Executable first, so a click does nothing while the browse command is
            // unavailable.
            if (this.ViewModel.BrowseCommand.Executable)
            {
                this.ViewModel.BrowseCommand.Execute();
            }
        }

        /// <summary>
        /// ファイル形式選択イベント
        /// </summary>
        /// <param name="sender">ファイル形式選択</param>
        [Action("FileTypePullDownItemSelected:")]
        private void FileTypePullDownItemSelected(NSPopUpButton sender)
        {
            // IndexOfSelectedItem is a native integer, cast to int. Because items were added in
            // FileTypeCollection order, pull-down position i matches collection index i.
            this.ViewModel.SelectedFileTypeIndex = (int)this.FileTypePullDown.IndexOfSelectedItem;
        }

        /// <summary>
        /// ビューを初期化します。
        /// </summary>
        protected override void InitializeViews()
        {
            if (this.ShouldSetNormalScanDefaultDirectory)
            {
                // Runs only when ShouldSetNormalScanDefaultDirectory was set before this method is
                // called. It replaces the view model's destination with the URL that the bookmark
                // service loads under its scan key, wrapped in a DirectoryImpl.
                this.ViewModel.DestinationDirectory = new DirectoryImpl(BookmarkService.GetInstance().LoadUrlWithValidation(BookmarkService.Key_Scan));
            }

            // Each caption is the localized resource text followed by StringUtil.ColonAndSpace.
            this.FileNameLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_FILE_NAME + StringUtil.ColonAndSpace;
            this.FileTypeLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_FILE_TYPE + StringUtil.ColonAndSpace;
            this.SavePlaceLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_SAVE_PLACE + StringUtil.ColonAndSpace;
            this.FileNameExampleLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_FILE_NAME_EXAMPLE + StringUtil.ColonAndSpace;

            this.BrowseFolderButton.Title = Resources.PCL.OEM.Strings.Resources.SCN_BROWSE_FOLDER_FUNCTION;
            this.OptionButton.Title = Resources.PCL.OEM.Strings.Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;

            // Color values held as resource strings are converted to NSColor. The error color is
            // shared by the file-name error label and the password label.
            this.FileNameErrorMessageLabel.TextColor = Resources.PCL.OEM.Controls.Colors.Error.ConvertNSColorFromString();
            this.FileNameExampleValueLabel.TextColor = Resources.PCL.OEM.Controls.Colors.Sub.ConvertNSColorFromString();
            this.PasswordLabel.TextColor = Resources.PCL.OEM.Controls.Colors.Error.ConvertNSColorFromString();

            // Clearing first means a repeated initialization does not append a second copy of the
            // file types.
            this.FileTypePullDown.RemoveAllItems();
            foreach (FileTypeDisplayObject type in this.ViewModel.FileTypeCollection)
            {
                this.FileTypePullDown.AddItem(type.DisplayName);
            }

            // Selecting is done after the items are added, so the index refers to the rebuilt
            // list.
            this.FileTypePullDown.SelectItem(this.ViewModel.SelectedFileTypeIndex);

            this.ShouldOpenDirectoryCheckbox.Title = Resources.PCL.OEM.Strings.Resources.SCN_OPEN_FOLDER;
        }

        /// <summary>
        /// バインディングの設定をします。
        /// </summary>
        protected override void SetBindings()
        {
            MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<FileSaveSettingViewController, FileSaveSettingViewModel> bindingSet = this.CreateBindingSet<FileSaveSettingViewController, FileSaveSettingViewModel>();

            // 表示系フィールドバインド
            bindingSet.Bind(this.FileNameTextField).For(v => v.StringValue).To(vm => vm.BaseFileName).WithConversion(new StringToLimitedCharsConverter(this.FileNameTextField, ScanActionService.ScanFileNameLimitCount));
            bindingSet.Bind(this.FileNameErrorMessageLabel).For(v => v.StringValue).To(vm => vm.FileNameErrorMessage);
            bindingSet.Bind(this.FileNameGuidanceLabel).For(v => v.StringValue).To(vm => vm.FileNameGuidance);
            bindingSet.Bind(this.FileNameExampleValueLabel).For(v => v.StringValue).To(vm => vm.BaseFileNameExample);
            // One source property, DestinationDirectory, feeds both the label text and its text
            // color, each through its own converter.
            bindingSet.Bind(this.DestinationDirectoryPathLabel).For(v => v.StringValue).To(vm => vm.DestinationDirectory).WithConversion(new DirectoryPathToLocalizedDirectoryNameCoverter());
            bindingSet.Bind(this.DestinationDirectoryPathLabel).For(v => v.TextColor).To(vm => vm.DestinationDirectory).WithConversion(new DirectoryPathToTextColorConverter());

            // ボタン系フィールドバインド
            bindingSet.Bind(this.OptionButton).To(vm => vm.OpenOptionDillogCommand);
            // Hidden is the inverse of FileTypeOptionAvaiablility. When options are available the
            // value is true, Hidden becomes false and the button shows.
            bindingSet.Bind(this.OptionButton).For(v => v.Hidden).To(vm => vm.FileTypeOptionAvaiablility).WithConversion(new InvertBoolConverter());
            bindingSet.Bind(this.ShouldOpenDirectoryCheckbox).For(v => v.State).To(vm => vm.ShouldOpenDirectory);
            bindingSet.Bind(this.PasswordLabel).To(vm => vm.SetOptions);
            bindingSet.Bind(this.ShouldOpenDirectoryCheckbox).For(v => v.State).To(vm => vm.ShouldOpenDirectory);

            // 表示制御系フィールドバインド
            bindingSet.Bind(this.FileNameErrorMessageLabel).For(v => v.Hidden).To(vm => vm.HasFileNameError).WithConversion(new InvertBoolConverter());
            bindingSet.Bind(this.FileNameExampleValueLabel).For(v => v.Hidden).To(vm => vm.HasFileNameError);
            bindingSet.Bind(this.FileNameExampleLabel).For(v => v.Hidden).To(vm => vm.HasFileNameError);
            bindingSet.Bind(this.FileNameGuidanceLabel).For(v => v.Hidden).To(vm => vm.HasFileNameError);

            // Apply makes the bindings described above active. Until then none of them update the
            // view.
            bindingSet.Apply();

            // Draws the icon for the current DestinationDirectory. Later changes reach the icon
            // only through ViewModel_PropertyChanged once that handler is subscribed.
            this.SetDirectoryIcon();
        }

        /// <summary>
        /// ビューへは初めて表示された段階の処理を記述します。
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // The subscription keeps the unbound pull-down selection and directory icon in step
            // with the view model.
            this.ViewModel.PropertyChanged += this.ViewModel_PropertyChanged;
        }

        /// <summary>
        /// ビューを閉じた時の処理を行います。
        /// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            // Removing the handler stops the view model from calling into this controller after
            // its window is closed. It also releases the view model's reference to the controller.
            this.ViewModel.PropertyChanged -= this.ViewModel_PropertyChanged;
        }

        /// <summary>
        /// プロパティ変更時のイベントを実行します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // SelectedFileTypeIndex is not in the binding set, so view model changes to it are
            // copied to the pull-down here.
            if (e.PropertyName == nameof(this.ViewModel.SelectedFileTypeIndex))
            {
                this.FileTypePullDown.SelectItem(this.ViewModel.SelectedFileTypeIndex);
            }

            if (e.PropertyName == nameof(this.ViewModel.DestinationDirectory))
            {
                // Redraws the icon whenever the view model reports a new destination directory.
                this.SetDirectoryIcon();
            }
        }

        /// <summary>
        /// Directoryのアイコンをセットします。
        /// </summary>
        private void SetDirectoryIcon()
        {
            // Path がEmptyじゃなかったら Hidden を false に設定する
            if (!this.ViewModel.DestinationDirectory.Path.Equals(string.Empty))
            {
                // This method only ever shows the image view, and only when the path is non-empty.
                // It never hides it.
                this.DirectoryImageView.Hidden = false;
            }

            // The icon is fetched and assigned even when the path is empty.
            this.DirectoryImageView.Image = DirectoryUtils.GetDirectoryIcon(this.ViewModel.DestinationDirectory.Path);
        }

        /// <summary>
        /// アウトレットを解放します。
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            // Each of the fifteen outlets is disposed and then set to null. The null checks make a
            // second call do nothing, because every outlet is already null after the first.
            if (this.BrowseFolderButton != null)
            {
                this.BrowseFolderButton.Dispose();
                this.BrowseFolderButton = null;
            }

            if (this.DestinationDirectoryPathLabel != null)
            {
                this.DestinationDirectoryPathLabel.Dispose();
                this.DestinationDirectoryPathLabel = null;
            }

            if (this.DirectoryImageView != null)
            {
                this.DirectoryImageView.Dispose();
                this.DirectoryImageView = null;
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

            if (this.FileNameExampleValueLabel != null)
            {
                this.FileNameExampleValueLabel.Dispose();
                this.FileNameExampleValueLabel = null;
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

            if (this.FileTypePullDown != null)
            {
                this.FileTypePullDown.Dispose();
                this.FileTypePullDown = null;
            }

            if (this.OptionButton != null)
            {
                this.OptionButton.Dispose();
                this.OptionButton = null;
            }

            if (this.PasswordLabel != null)
            {
                this.PasswordLabel.Dispose();
                this.PasswordLabel = null;
            }

            if (this.SavePlaceLabel != null)
            {
                this.SavePlaceLabel.Dispose();
                this.SavePlaceLabel = null;
            }

            if (this.ShouldOpenDirectoryCheckbox != null)
            {
                this.ShouldOpenDirectoryCheckbox.Dispose();
                this.ShouldOpenDirectoryCheckbox = null;
            }
        }
        #endregion
    }
}
