/*
 * Hosts the content of the push scan settings dialog. It embeds a scan parameters panel and a view
 * for the chosen file action, then manages the OK button. InitializeViews builds both embedded
 * views. SetUpSaveSettingFrameView picks the action view by the runtime type of
 * ViewModel.ActionSettingContent and, for the Save case, loads a stored destination folder. The OK
 * button is not bound: SetOKButtonEnabled combines the OK command's Executable with a non-empty
 * destination path, and PropertyChanged handlers attached on first appearance and detached on
 * window close rerun it. Pressing OK stores the folder as a bookmark for Save actions, then runs
 * the command.
 */
using System;
using System.ComponentModel;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Parts;
using Elravo.UI.Mac.Services.PushScan;
using MvvmCross.Platforms.Mac.Views;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Services;
using MvvmCross.Plugin.Messenger;
using FileActionSettingViewModel = Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Mac.Views.PushScanSettingDialog
{
    #region PushScanSettingDialogViewController

    [Register("PushScanSettingDialogViewController")]
    public class PushScanSettingDialogViewController : ElravoViewControllerBase
    {
        #region overrided functions
        public PushScanSettingDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PushScanSettingDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the PushScanSettingDialogView nib from the main bundle; the other two constructors
        /// serve native and nib-decoded creation.
        /// </summary>
        public PushScanSettingDialogViewController() : base("PushScanSettingDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        /// <summary>
        /// Typed accessors that cast the base View and ViewModel; the ViewModel setter forwards
        /// unchanged to the base property.
        /// </summary>
        public new PushScanSettingDialogView View { get { return (PushScanSettingDialogView)base.View; } }

        public new PushScanSettingDialogViewModel ViewModel { get { return (PushScanSettingDialogViewModel)base.ViewModel; } set => base.ViewModel = value; }

        protected override bool IsDialogViewController { get { return true; } }

        /// <summary>
        /// Controller for the action-specific view placed into SaveSettingsStackView; it is chosen
        /// in SetUpSaveSettingFrameView from the action content's type.
        /// </summary>
        private MvxViewController actionSettingViewController;

        /// <summary>
        /// Taken from the action content whatever its type, so it can be set for non-Save actions
        /// too. When non-null it gates both the PropertyChanged subscriptions and the path check in
        /// SetOKButtonEnabled.
        /// </summary>
        private FileSaveSettingViewModel fileSaveSettingViewModel;

        protected override void InitializeViews()
        {
            // The panel's background is cleared and autoresizing-mask constraints are turned off,
            // so the stack view's own constraints size and place the embedded view.
            var viewController = ViewUtil.CreateViewController(ViewModel.ScanParametersPanelViewModel) as ScanParametersPanelViewController;
            viewController.View.BackgroundColor = null;
            viewController.View.TranslatesAutoresizingMaskIntoConstraints = false;

            ScanSettingStackView.AddView(viewController.View, NSStackViewGravity.Top);

            SetUpSaveSettingFrameView();

            DefaultButton.Title = Resources.PCL.OEM.Strings.Resources.APP_REVERT_TO_DEFAULT_FUNCTION;
            CancelButton.Title = Resources.PCL.OEM.Strings.Resources.APP_CANCEL_FUNCTION;
            OKButton.Title = Resources.PCL.OEM.Strings.Resources.APP_OK_FUNCTION;
            // The label text is the localized heading followed by StringUtil.ColonAndSpace.
            SaveSettingsLabel.StringValue = Resources.PCL.OEM.Strings.Resources.WFL_SCAN_SAVE_TO_PC_SETTING + StringUtil.ColonAndSpace;
        }

        private void SetUpSaveSettingFrameView()
        {
            var actionSetting = ViewModel.ActionSettingContent;

            // Stored before the type dispatch so that SetBindings, the event handlers and
            // OKButtonPushed all read the same instance.
            fileSaveSettingViewModel = actionSetting.FileSaveSettingViewModel;

            // Only the Save branch restores a destination folder: the bookmarked URL is validated
            // against the device's capability and wrapped in a DirectoryImpl. OKButtonPushed
            // writes this same bookmark key back.
            if (actionSetting is FileActionSettingViewModel.SaveActionSettingViewModel)
            {
                actionSettingViewController = ViewUtil.CreateViewController<FileSaveSettingViewModel>(fileSaveSettingViewModel);
                //Load and set destination directory
                var url = PushScanBookmarkService.LoadUrlWithValidation(PushScanBookmarkService.PushScanBookmarkKey.File, ViewModel.DeviceContext.DeviceInfoCapability);
                fileSaveSettingViewModel.DestinationDirectory = new DirectoryImpl(url);
            }
            else if (actionSetting is FileActionSettingViewModel.OCRActionSettingViewModel)
            {
                actionSettingViewController = ViewUtil.CreateViewController(actionSetting as FileActionSettingViewModel.OCRActionSettingViewModel);
            }
            else if (actionSetting is FileActionSettingViewModel.OpenByAppActionSettingViewModel)
            {
                actionSettingViewController = ViewUtil.CreateViewController(actionSetting as FileActionSettingViewModel.OpenByAppActionSettingViewModel);
            }
            else if (actionSetting is FileActionSettingViewModel.EmailActionSettingViewModel)
            {
                actionSettingViewController = ViewUtil.CreateViewController(actionSetting as FileActionSettingViewModel.EmailActionSettingViewModel);
            }
            else
            {
                // Any other action content type stops view setup with an exception that carries
                // the type name.
                throw new Exception("not supported ViewModel: " + actionSetting.GetType());
            }

            // As with the scan panel, the action view is sized by stack view constraints rather
            // than by its autoresizing mask.
            actionSettingViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;

            SaveSettingsStackView.AddView(actionSettingViewController.View, NSStackViewGravity.Top);
        }

        protected override void SetBindings()
        {
            // Only the Default and Cancel buttons are bound to commands; OK is wired through the
            // OKButtonPushed action and its Enabled state is set by hand.
            var set = this.CreateBindingSet<PushScanSettingDialogViewController, PushScanSettingDialogViewModel>();

            set.Bind(DefaultButton).To(vm => vm.SetToDefaultCommand);
            set.Bind(CancelButton).To(vm => vm.CancelCommand);
            set.Apply();

            // Saveコマンドの有効化
            SetOKButtonEnabled();
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // Without a file save view model there is nothing to watch, so the OK state stays as
            // SetBindings left it.
            if (fileSaveSettingViewModel == null)
            {
                return;
            }
            // Both handlers only recompute the OK state; OnWindowClose detaches them under the
            // same null check, so attach and detach stay paired.
            fileSaveSettingViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ViewModel.OkCommand.PropertyChanged += SaveCommand_PropertyChanged;
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            if (fileSaveSettingViewModel == null)
            {
                return;
            }
            fileSaveSettingViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ViewModel.OkCommand.PropertyChanged -= SaveCommand_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to DestinationDirectory changes, such as a folder newly picked in the
            // embedded save settings view.
            if (e.PropertyName == nameof(fileSaveSettingViewModel.DestinationDirectory))
            {
                SetOKButtonEnabled();
            }
        }

        private void SaveCommand_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.OkCommand.Executable))
            {
                SetOKButtonEnabled();
            }
        }

        /// <summary>
        /// Example: Executable is true and DestinationDirectory.Path is empty, so haveFilePath is
        /// false and the button is disabled. When there is no file save view model, only Executable
        /// decides.
        /// </summary>
        private void SetOKButtonEnabled()
        {
            var enabled = ViewModel.OkCommand.Executable;
            if (fileSaveSettingViewModel != null)
            {
                var haveFilePath = !string.IsNullOrEmpty(fileSaveSettingViewModel.DestinationDirectory.Path);
                enabled &= haveFilePath;
            }

            OKButton.Enabled = enabled;
        }

        #endregion

        #region Outlets

        [Outlet]
        private NSButton CancelButton { get; set; }

        [Outlet]
        private NSButton DefaultButton { get; set; }

        [Outlet]
        private NSButton OKButton { get; set; }

        [Outlet]
        private NSView SaveSettingsFrameView { get; set; }

        [Outlet]
        private NSTextField SaveSettingsLabel { get; set; }

        [Outlet]
        private NSStackView SaveSettingsStackView { get; set; }

        [Outlet]
        private NSView ScanSettingFrameView { get; set; }

        [Outlet]
        private NSStackView ScanSettingStackView { get; set; }

        [Action("OKButtonPushed:")]
        private void OKButtonPushed(NSButton sender)
        {
            // Saveのときはダイアログを開いたフォルダを保持してほしいと仕様書に記載。
            if (fileSaveSettingViewModel != null && ViewModel.ActionSettingContent is FileActionSettingViewModel.SaveActionSettingViewModel)
            {
                // The path is turned into a directory URL (isDir true) for the bookmark. This is
                // done before, and apart from, the Executable check below.
                var fileUrl = new Foundation.NSUrl(fileSaveSettingViewModel.DestinationDirectory.Path, true);
                PushScanBookmarkService.SaveUrl(PushScanBookmarkService.PushScanBookmarkKey.File, ViewModel.DeviceContext.DeviceInfoCapability, fileUrl);
            }

            // Guards the command so that a click arriving while it is not executable does nothing
            // beyond the bookmark save.
            if (ViewModel.OkCommand.Executable)
            {
                ViewModel.OkCommand.Execute();
            }
        }

        /// <summary>
        /// Disposes each outlet and clears its reference; the null checks let a repeated call skip
        /// outlets that are already released.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (DefaultButton != null)
            {
                DefaultButton.Dispose();
                DefaultButton = null;
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
                OKButton = null;
            }

            if (SaveSettingsFrameView != null)
            {
                SaveSettingsFrameView.Dispose();
                SaveSettingsFrameView = null;
            }

            if (SaveSettingsLabel != null)
            {
                SaveSettingsLabel.Dispose();
                SaveSettingsLabel = null;
            }

            if (SaveSettingsStackView != null)
            {
                SaveSettingsStackView.Dispose();
                SaveSettingsStackView = null;
            }

            if (ScanSettingFrameView != null)
            {
                ScanSettingFrameView.Dispose();
                ScanSettingFrameView = null;
            }

            if (ScanSettingStackView != null)
            {
                ScanSettingStackView.Dispose();
                ScanSettingStackView = null;
            }
        }
        #endregion

    }
    #endregion
}
