/*
 * Content controller of the scan-save dialog. On setup it inserts a view for the file-save-setting
 * child view model, sets the three button titles, and binds Default and Cancel to commands; Save
 * is instead handled by the PushSaveButton action. The Save button's enabled state is recomputed
 * from the destination path and SaveCommand.Executable, first when bindings are applied and then
 * on change events subscribed at first appearance and removed at window close. Saving records the
 * destination as a bookmark before running the command.
 */
using System;

using Foundation;
using AppKit;
using MvvmCross.Mac.Views;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using System.ComponentModel;
using System.Linq.Expressions;
using MvvmCross.Core.ViewModels;

using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Event;
using Elravo.UI.Mac.Services;
using Windows = global::Elravo.UI.Resources.PCL.Strings.Resources;

namespace Elravo.UI.Mac.Views
{
    [Register("ScanSaveDialogViewController")]
    public partial class ScanSaveDialogViewController : ElravoViewControllerBase
    {
        #region インスタンス生成

        public ScanSaveDialogViewController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanSaveDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the "ScanSaveDialogView" nib from the main bundle.
        /// </summary>
        public ScanSaveDialogViewController() : base("ScanSaveDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Casts the base view, so the nib's root view must be a ScanSaveDialogView.
        /// </summary>
        public new ScanSaveDialogView View
        {
            get { return (ScanSaveDialogView)base.View; }
        }

        /// <summary>
        /// Stores into the base property and reads back with a cast, so the value must be a
        /// ScanSaveDialogViewModel.
        /// </summary>
        public new ScanSaveDialogViewModel ViewModel
        {
            get { return (ScanSaveDialogViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Reports true, unlike the scan-result controller.
        /// </summary>
        protected override bool IsDialogViewController => true;

        #endregion

        #region ElravoViewControllerBase Implement

        /// <summary>
        /// ビューの初期化処理.
        /// </summary>
        protected override void InitializeViews()
        {
            // Builds a controller for the child view model; ViewModel and its
            // FileSaveSettingViewModel must already be set.
            var fileSaveSettingView = ViewUtil.CreateViewController(ViewModel.FileSaveSettingViewModel);
            // Turned off so the stack view's constraints, not the autoresizing mask, size the
            // child view.
            fileSaveSettingView.View.TranslatesAutoresizingMaskIntoConstraints = false;
            SaveActionSettingStackView.AddView(fileSaveSettingView.View, NSStackViewGravity.Top);

            // Titles come from the shared string resources.
            SaveButton.Title    = Windows.APP_SAVE_FUNCTION;
            CancelButton.Title  = Windows.APP_CANCEL_FUNCTION;
            DefaultButton.Title = Windows.APP_REVERT_TO_DEFAULT_FUNCTION;
        }

        /// <summary>
        /// イベントハンドラの登録.
        /// </summary>
        protected override void SetBindings()
        {
            // Only Default and Cancel are bound; Save stays unbound so its click can store the
            // bookmark first.
            var bindSet = this.CreateBindingSet<ScanSaveDialogViewController, ScanSaveDialogViewModel>();

            // デフォルトに戻す.
            bindSet.Bind(DefaultButton)
                   .To(vm => vm.SetToDefaultCommand);

            // キャンセル.
            bindSet.Bind(CancelButton)
                   .To(vm => vm.CancelCommand);

            // Bindings take effect only once applied.
            bindSet.Apply();
            // Sets the initial enabled state, since the change handlers are not subscribed until
            // the view first appears.
            this.SetSaveButtonEnabled();
        }

        protected override void OnViewAppearAtFirstTime()
        {
            // Base first-appearance handling runs before the subscriptions.
            base.OnViewAppearAtFirstTime();

            // Paired with the removals in OnWindowClose; both handlers only recompute the Save
            // button state.
            this.ViewModel.FileSaveSettingViewModel.PropertyChanged += ViewModel_PropertyChanged;
            this.ViewModel.SaveCommand.PropertyChanged += SaveCommand_PropertyChanged;

        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // Unsubscribed when the window closes so the view models stop calling into this
            // controller.
            this.ViewModel.FileSaveSettingViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            this.ViewModel.SaveCommand.PropertyChanged -= SaveCommand_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to DestinationDirectory matters; other properties are ignored.
            switch (e.PropertyName)
            {
                case nameof(FileSaveSettingViewModel.DestinationDirectory):
                    this.SetSaveButtonEnabled();
                    break;
                default:
                    break;
            }
        }

        private void SaveCommand_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Matched by string, so this must equal the property name the command raises.
                case "Executable":
                    this.SetSaveButtonEnabled();
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void SetSaveButtonEnabled()
        {
            // A null or empty Path counts as no destination; DestinationDirectory itself is
            // dereferenced and must not be null.
            var isDestinationDirectoryAvailable = !string.IsNullOrEmpty(ViewModel.FileSaveSettingViewModel.DestinationDirectory.Path);
            var isPushEnable = ViewModel.SaveCommand.Executable;
            // Both must hold: with a path set but Executable false, the button is disabled.
            SaveButton.Enabled = (isDestinationDirectoryAvailable && isPushEnable);
        }

        partial void PushSaveButton(NSObject sender)
        {
            // The true flag makes a file URL that marks the path as a directory.
            var url = new NSUrl(ViewModel.FileSaveSettingViewModel.DestinationDirectory.Path, true);
            // The bookmark is saved under the scan key before the command runs, and even when the
            // command turns out not to be executable.
            BookmarkService.GetInstance().SaveUrl(BookmarkService.Key_Scan, url);

            // Checked again at click time, since Executable may have changed after the button
            // state was last set.
            if (ViewModel.SaveCommand.Executable)
            {
                ViewModel.SaveCommand.Execute();
            }          
        }
    }
}
