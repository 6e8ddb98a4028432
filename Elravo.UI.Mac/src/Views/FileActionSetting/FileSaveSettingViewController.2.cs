/*
 * Drives the macOS settings view for how scanned files are saved: file name, file type,
 * destination folder and whether to open that folder afterwards. InitializeViews fills the
 * captions and colors, optionally loads the destination from a stored scan bookmark, and builds
 * the file-type pop-up from the view model's list. SetBindings ties most controls to
 * FileSaveSettingViewModel through one MvvmCross binding set. The pop-up selection and the folder
 * icon are not bound, so they are refreshed by a PropertyChanged handler. That handler is attached
 * on first appearance and removed when the window closes.
 */
using System;
using System.ComponentModel;
using System.IO;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.Controls;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
namespace Elravo.UI.Mac.Views.FileActionSetting
{
    /// <summary>
    /// Registers the class with the Objective-C runtime under this name, so nib loading can create
    /// it.
    /// </summary>
    [Register("FileSaveSettingViewController")]
    public class FileSaveSettingViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// The runtime uses this constructor to wrap an existing native instance. All three
        /// constructors end in Initialize.
        /// </summary>
        public FileSaveSettingViewController(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Exported so an archived instance in a nib can be decoded into this controller.
        /// </summary>
        [Export("initWithCoder:")]
        public FileSaveSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public FileSaveSettingViewController() : base("FileSaveSettingView", NSBundle.MainBundle) //xibファイルを紐に付けるところ、実際のNSViewのボックスを選択しないこと
        {
            Initialize();
        }
        void Initialize()
        {
        }

        /// <summary>
        /// Casts the base view to FileSaveSettingView. The cast throws InvalidCastException if the
        /// nib's root view is another type.
        /// </summary>
        public new FileSaveSettingView View
        {
            get { return (FileSaveSettingView)base.View; }
        }

        /// <summary>
        /// Casts the base view model on read and writes the value straight through to the base on
        /// set.
        /// </summary>
        public new FileSaveSettingViewModel ViewModel
        {
            get { return (FileSaveSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// Tells the base class that this controller is not handled as a dialog.
        /// </summary>
        protected override bool IsDialogViewController
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// When true, InitializeViews keeps whatever DestinationDirectory the view model already
        /// holds. It must therefore be set before that method runs to have any effect.
        /// </summary>
        public bool isPushScan
        {
            get;
            set;
        }

        protected override void InitializeViews()
        {
            if (!isPushScan)
            {
                // Replaces any existing destination with the URL saved under
                // BookmarkService.Key_Scan, after it passes LoadUrlWithValidation.
                ViewModel.DestinationDirectory = new DirectoryImpl(BookmarkService.GetInstance().LoadUrlWithValidation(BookmarkService.Key_Scan));
            }
            // Each caption is the localized text followed by StringUtil.ColonAndSpace.
            FileNameLabel.StringValue = Strings.SCN_FILE_NAME + StringUtil.ColonAndSpace;
            FileTypeLabel.StringValue = Strings.SCN_FILE_TYPE + StringUtil.ColonAndSpace;
            SavePlaceLabel.StringValue = Strings.SCN_SAVE_PLACE + StringUtil.ColonAndSpace;
            FileNameExampleLabel.StringValue = Strings.SCN_FILE_NAME_EXAMPLE + StringUtil.ColonAndSpace;
            BrowseFolderButton.Title = Strings.SCN_BROWSE_FOLDER_FUNCTION;
            OptionButton.Title = Strings.APP_SETTING_OPEN_DIALOG_FUNCTION;
            FileNameErrorMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);
            FileNameExampleValueLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Sub);
            PasswordLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);
            // Rebuilds the pop-up in FileTypeCollection order, so pop-up item i is collection item
            // i. SelectItem here and FileTypePullDownItemSelected both rely on that match.
            FileTypePullDown.RemoveAllItems();
            foreach (var item in ViewModel.FileTypeCollection)
            {
                FileTypePullDown.AddItem(item.DisplayName);
            }
            FileTypePullDown.SelectItem(ViewModel.SelectedFileTypeIndex);
            ShouldOpenDirectoryCheckbox.Title = Strings.SCN_OPEN_FOLDER;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<FileSaveSettingViewController, FileSaveSettingViewModel>();
            // The converter gets the text field itself and
            // ScanActionService.ScanFileNameLimitCount as the limit for the file name.
            set.Bind(FileNameTextField).For(v => v.StringValue).To(vm => vm.BaseFileName).WithConversion(new StringToLimitedCharsConverter(FileNameTextField, ScanActionService.ScanFileNameLimitCount));

            set.Bind(FileNameErrorMessageLabel).For(v => v.StringValue).To(vm => vm.FileNameErrorMessage);

            set.Bind(FileNameGuidanceLabel).For(v => v.StringValue).To(vm => vm.FileNameGuidance);

            set.Bind(FileNameExampleValueLabel).For(v => v.StringValue).To(vm => vm.BaseFileNameExample);

            // The path label takes both its text and its color from DestinationDirectory, through
            // two separate converters.
            set.Bind(DestinationDirectoryPathLabel).For(v => v.StringValue).To(vm => vm.DestinationDirectory).WithConversion(new DirectoryPathToLocalizedDirectoryNameCoverter());

            set.Bind(DestinationDirectoryPathLabel).For(v => v.TextColor).To(vm => vm.DestinationDirectory).WithConversion(new DirectoryPathToTextColorConverter());

            set.Bind(OptionButton).To(vm => vm.OpenOptionDillogCommand);
            // InvertBoolConverter hides the option button whenever FileTypeOptionAvaiablility is
            // false.
            set.Bind(OptionButton).For(v => v.Hidden).To(vm => vm.FileTypeOptionAvaiablility).WithConversion(new InvertBoolConverter());
            set.Bind(ShouldOpenDirectoryCheckbox).For(v => v.State).To(vm => vm.ShouldOpenDirectory);

            set.Bind(PasswordLabel).To(vm => vm.SetOptions);

            set.Bind(ShouldOpenDirectoryCheckbox).For(v => v.State).To(vm => vm.ShouldOpenDirectory);
            // Only one group is visible at a time. While HasFileNameError is true the error label
            // is shown and the example and guidance labels are hidden; when it is false the
            // reverse holds.
            set.Bind(FileNameErrorMessageLabel).For(v => v.Hidden).To(vm => vm.HasFileNameError).WithConversion(new InvertBoolConverter());
            set.Bind(FileNameExampleValueLabel).For(v => v.Hidden).To(vm => vm.HasFileNameError);
            set.Bind(FileNameExampleLabel).For(v => v.Hidden).To(vm => vm.HasFileNameError);
            set.Bind(FileNameGuidanceLabel).For(v => v.Hidden).To(vm => vm.HasFileNameError);
            // Apply starts the bindings. The icon is then set once for the initial directory, and
            // later changes arrive through ViewModel_PropertyChanged.
            set.Apply();

            SetDirectoryIcon();
        }
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // This subscription pairs with the removal in OnWindowClose, so the handler stays
            // attached only while the window is open.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are compared as plain strings, so renaming either view-model property
            // would silently stop these updates.
            if (e.PropertyName == "SelectedFileTypeIndex")
            {
                // Mirrors a view-model change of the index onto the pop-up, which has no binding
                // for its selection.
                FileTypePullDown.SelectItem(ViewModel.SelectedFileTypeIndex);
            }
            else if (e.PropertyName == "DestinationDirectory")
            {
                SetDirectoryIcon();
            }
        }
        void SetDirectoryIcon()
        {
            // Reads DestinationDirectory.Path directly, so a null DestinationDirectory or Path
            // throws NullReferenceException here. An empty path falls back to the icon for the
            // path returned by BundleResourceUtils.ResourcePath().
            if (!ViewModel.DestinationDirectory.Path.Equals(String.Empty))
            {
                DirectoryImageView.Hidden = false;
                var currentWorkSpace = NSWorkspace.SharedWorkspace;

                // NSWorkspace returns the icon the system shows for the file or folder at that
                // path.
                DirectoryImageView.Image = currentWorkSpace.IconForFile(ViewModel.DestinationDirectory.Path);
            }
            else
            {
                var currentWorkSpace = NSWorkspace.SharedWorkspace;
                var resourcePath = BundleResourceUtils.ResourcePath();
                DirectoryImageView.Image = currentWorkSpace.IconForFile(resourcePath);
            }
        }
        #region Outlets
        /// <summary>
        /// The nib connects outlets by these property names, so a renamed property loses its
        /// control.
        /// </summary>
        [Outlet]
        AppKit.NSButton BrowseFolderButton { get; set; }

        [Outlet]
        AppKit.NSTextField DestinationDirectoryPathLabel { get; set; }

        [Outlet]
        AppKit.NSImageView DirectoryImageView { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameErrorMessageLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameExampleLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameExampleValueLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameGuidanceLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameLabel { get; set; }

        [Outlet]
        AppKit.NSTextField FileNameTextField { get; set; }

        [Outlet]
        AppKit.NSTextField FileTypeLabel { get; set; }

        [Outlet]
        AppKit.NSPopUpButton FileTypePullDown { get; set; }

        [Outlet]
        AppKit.NSButton OptionButton { get; set; }

        [Outlet]
        AppKit.NSTextField PasswordLabel { get; set; }

        [Outlet]
        AppKit.NSTextField SavePlaceLabel { get; set; }

        [Outlet]
        AppKit.NSButton ShouldOpenDirectoryCheckbox { get; set; }
        #endregion

        #region Actions
        [Action("BrowseFolderButtonClicked:")]
        void BrowseFolderButtonClicked(AppKit.NSButton sender)
        {
            // The browse command runs only while Executable is true; otherwise the click does
            // nothing.
            if (ViewModel.BrowseCommand.Executable)
            {
                ViewModel.BrowseCommand.Execute();
            }
        }

        [Action("FileTypePullDownItemSelected:")]
        void FileTypePullDownItemSelected(AppKit.NSPopUpButton sender)
        {
            // Converts the native nint index to int. NSPopUpButton reports -1 when no item is
            // selected, and that value is passed to the view model as is.
            ViewModel.SelectedFileTypeIndex = (int)FileTypePullDown.IndexOfSelectedItem;
        }
        #endregion

        /// <summary>
        /// Disposes each outlet's native wrapper and clears the property. The null checks make a
        /// second call do nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (BrowseFolderButton != null)
            {
                BrowseFolderButton.Dispose();
                BrowseFolderButton = null;
            }
            if (DestinationDirectoryPathLabel != null)
            {
                DestinationDirectoryPathLabel.Dispose();
                DestinationDirectoryPathLabel = null;
            }
            if (DirectoryImageView != null)
            {
                DirectoryImageView.Dispose();
                DirectoryImageView = null;
            }
            if (FileNameErrorMessageLabel != null)
            {
                FileNameErrorMessageLabel.Dispose();
                FileNameErrorMessageLabel = null;
            }
            if (FileNameExampleLabel != null)
            {
                FileNameExampleLabel.Dispose();
                FileNameExampleLabel = null;
            }
            if (FileNameExampleValueLabel != null)
            {
                FileNameExampleValueLabel.Dispose();
                FileNameExampleValueLabel = null;
            }
            if (FileNameGuidanceLabel != null)
            {
                FileNameGuidanceLabel.Dispose();
                FileNameGuidanceLabel = null;
            }
            if (FileNameLabel != null)
            {
                FileNameLabel.Dispose();
                FileNameLabel = null;
            }
            if (FileNameTextField != null)
            {
                FileNameTextField.Dispose();
                FileNameTextField = null;
            }
            if (FileTypeLabel != null)
            {
                FileTypeLabel.Dispose();
                FileTypeLabel = null;
            }
            if (FileTypePullDown != null)
            {
                FileTypePullDown.Dispose();
                FileTypePullDown = null;
            }
            if (OptionButton != null)
            {
                OptionButton.Dispose();
                OptionButton = null;
            }
            if (PasswordLabel != null)
            {
                PasswordLabel.Dispose();
                PasswordLabel = null;
            }
            if (SavePlaceLabel != null)
            {
                SavePlaceLabel.Dispose();
                SavePlaceLabel = null;
            }
            if (ShouldOpenDirectoryCheckbox != null)
            {
                ShouldOpenDirectoryCheckbox.Dispose();
                ShouldOpenDirectoryCheckbox = null;
            }
        }
    }
}
