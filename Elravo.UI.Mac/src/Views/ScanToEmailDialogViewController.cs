/*
 * Drives the scan-to-email dialog. InitializeViews fills the captions, colors, file type pop-up
 * and mailer display from the view model, and SetBindings connects fields, labels and buttons to
 * ScanToEmailDialogViewModel and its nested FileSaveSettingViewModel. The selected file type is
 * synced by hand in both directions rather than by binding. ChangeFileType pushes the pop-up's
 * index into SelectedFileTypeIndex, and FileSaveSettingViewModel_PropertyChanged pushes view model
 * changes back into the pop-up. That handler is attached on first appearance and detached on
 * window close, so those two calls must stay paired.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;
using System;
using System.ComponentModel;

namespace Elravo.UI.Mac.Views;

using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

[Register(nameof(ScanToEmailDialogViewController))]
public class ScanToEmailDialogViewController : ElravoViewControllerBase
{
    public ScanToEmailDialogViewController(NativeHandle handle) : base(handle)
    {
        Initialize();
    }

    [Export("initWithCoder:")]
    public ScanToEmailDialogViewController(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    /// <summary>
    /// Loads the view from the nib named after ScanToEmailDialogView in the main bundle.
    /// </summary>
    public ScanToEmailDialogViewController() : base(nameof(ScanToEmailDialogView), NSBundle.MainBundle)
    {
        Initialize();
    }

    void Initialize()
    {
    }

    /// <summary>
    /// A plain cast of base.View, so it throws if the loaded view is of another type.
    /// </summary>
    public new ScanToEmailDialogView View => (ScanToEmailDialogView)base.View;

    /// <summary>
    /// Typed wrapper over the base ViewModel; the getter's cast throws if a different view model
    /// type was assigned.
    /// </summary>
    public new ScanToEmailDialogViewModel ViewModel
    {
        get { return (ScanToEmailDialogViewModel)base.ViewModel; }
        set { base.ViewModel = value; }
    }

    #region ダイアログか否か

    /// <summary>
    /// Tells the base class that this controller is presented as a dialog.
    /// </summary>
    protected override bool IsDialogViewController => true;

    #endregion

    #region ViewModelイベント

    /// <summary>
    /// Subscribes to the nested settings view model; if this ran twice without a close in between,
    /// the handler would be attached twice and run twice per change.
    /// </summary>
    protected override void OnViewAppearAtFirstTime()
    {
        base.OnViewAppearAtFirstTime();
        ViewModel.FileActionSettingContent.FileSaveSettingViewModel.PropertyChanged += FileSaveSettingViewModel_PropertyChanged;
    }

    protected override void OnWindowClose()
    {
        base.OnWindowClose();
        // Detaching removes the reference the nested view model's event holds to this controller.
        // It must name the same handler added in OnViewAppearAtFirstTime.
        ViewModel.FileActionSettingContent.FileSaveSettingViewModel.PropertyChanged -= FileSaveSettingViewModel_PropertyChanged;
    }
    #endregion

    #region 初期表示処理

    protected override void InitializeViews()
    {
        // Each caption label gets StringUtil.ColonAndSpace appended after its localized text.
        FileNameLabel.StringValue = Resources.SCN_FILE_NAME + StringUtil.ColonAndSpace;
        FileNameExampleLabel.StringValue = Resources.SCN_FILE_NAME_EXAMPLE + StringUtil.ColonAndSpace;
        FileTypeLabel.StringValue = Resources.SCN_FILE_TYPE + StringUtil.ColonAndSpace;

        OptionButton.Title = Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;
        SelectAppLabel.StringValue = Resources.SCN_APPLICATION_NAME + StringUtil.ColonAndSpace;

        DefaultButton.Title = Resources.APP_REVERT_TO_DEFAULT_FUNCTION;
        CancelButton.Title = Resources.APP_CANCEL_FUNCTION;

        AttachButton.Title = Resources.DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION;

        // Error labels use the Colors.Error color, and the example text uses Colors.Sub, both
        // converted from strings by ColorUtil.
        FileNameErrorMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);
        BaseFileNameExampleLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Sub);
        FileTypeMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);

        // The pop-up is rebuilt in FileTypeCollection order, so pop-up item i matches collection
        // item i. This is what lets ChangeFileType and the property handler treat the pop-up index
        // and SelectedFileTypeIndex as the same number. For example, with three file types and
        // SelectedFileTypeIndex 1, the second item is selected.
        FileTypePopUp.RemoveAllItems();
        foreach (var type in ViewModel.FileActionSettingContent.FileSaveSettingViewModel.FileTypeCollection)
            FileTypePopUp.AddItem(type.DisplayName);
        FileTypePopUp.SelectItem(ViewModel.FileActionSettingContent.FileSaveSettingViewModel.SelectedFileTypeIndex);

        // Only the first mailer's name is shown. With an empty MailerCollection, the description
        // and icon keep whatever the nib set.
        if (ViewModel.FileActionSettingContent.MailerCollection.Count > 0)
        {
            AppDescriptionLabel.StringValue = ViewModel.FileActionSettingContent.MailerCollection[0].DisplayName;
            // The icon is looked up through the Mail app's bundle identifier, independent of which
            // mailer is listed first. It is applied only when IconForFile returns non-null.
            var iconPath = NSWorkspace.SharedWorkspace.AbsolutePathForAppBundle("com.apple.mail");
            var icon = NSWorkspace.SharedWorkspace.IconForFile(iconPath);
            if (icon != null)
                AppIconImage.Image = icon;
        }
    }

    #endregion

    #region バインディング

    protected override void SetBindings()
    {
        // All bindings below are registered on one set and take effect only at Apply. The file
        // name field passes through StringToLimitedCharsConverter, which receives the field itself
        // and ScanActionService.ScanFileNameLimitCount.
        var bindingSet = this.CreateBindingSet<ScanToEmailDialogViewController, ScanToEmailDialogViewModel>();

        // ファイル名入力エリア
        bindingSet.Bind(FileNameTextField).For(v => v.StringValue).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.BaseFileName)
            .WithConversion(new StringToLimitedCharsConverter(FileNameTextField, ScanActionService.ScanFileNameLimitCount), null);

        bindingSet.Bind(FileNameErrorMessageLabel).For(v => v.StringValue).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorMessage);
        bindingSet.Bind(FileNameGuidanceLabel).For(v => v.StringValue).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.FileNameGuidance);
        bindingSet.Bind(BaseFileNameExampleLabel).For(v => v.StringValue).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.BaseFileNameExample);

        // The file type message label shows the SetOptions text of the nested settings view model.
        bindingSet.Bind(FileTypeMessageLabel).For(v => v.StringValue).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.SetOptions);

        // OptionButton's Activated event runs OpenOptionDillogCommand. The button is hidden,
        // through InvertBoolConverter, whenever FileTypeOptionAvaiablility is false.
        bindingSet.Bind(OptionButton).For("Activated").To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.OpenOptionDillogCommand);
        bindingSet.Bind(OptionButton).For(v => v.Hidden).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.FileTypeOptionAvaiablility)
            .WithConversion(new InvertBoolConverter(), null);

        // The Default and Cancel buttons are bound through their Activated event to
        // SetToDefaultCommand and CancelCommand.
        bindingSet.Bind(DefaultButton).For("Activated").To(vm => vm.SetToDefaultCommand);

        bindingSet.Bind(CancelButton).For("Activated").To(vm => vm.CancelCommand);
        // 送信ボタン
        bindingSet.Bind(AttachButton).For("Activated").To(vm => vm.EmailCommand);
        // Enabled follows EmailCommand.Executable, so the send button is disabled whenever that
        // command cannot run.
        bindingSet.Bind(AttachButton).For(v => v.Enabled).To(vm => vm.EmailCommand.Executable);

        // HasFileNameError switches which labels show. When it is true, the error label appears
        // (its Hidden is inverted) and the example, example caption and guidance labels hide; when
        // it is false, the reverse happens.
        bindingSet.Bind(FileNameErrorMessageLabel).For(v => v.Hidden).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.HasFileNameError)
            .WithConversion(new InvertBoolConverter(), null);
        bindingSet.Bind(BaseFileNameExampleLabel).For(v => v.Hidden).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.HasFileNameError);
        bindingSet.Bind(FileNameExampleLabel).For(v => v.Hidden).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.HasFileNameError);
        bindingSet.Bind(FileNameGuidanceLabel).For(v => v.Hidden).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.HasFileNameError);

        bindingSet.Apply();
    }

    #endregion

    #region イベント

    private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) { }

    private void FileSaveSettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only SelectedFileTypeIndex changes are handled; any other property change is ignored.
        if (e.PropertyName == nameof(ViewModel.FileActionSettingContent.FileSaveSettingViewModel.SelectedFileTypeIndex))
        {
            var selectedFileTypeIndex = ViewModel.FileActionSettingContent.FileSaveSettingViewModel.SelectedFileTypeIndex;
            // Skips SelectItem when the pop-up already shows that index, for example when the
            // change came from ChangeFileType itself.
            if (FileTypePopUp.IndexOfSelectedItem != selectedFileTypeIndex)
                FileTypePopUp.SelectItem(selectedFileTypeIndex);
        }
    }

    [Action("ChangeEmailApp:")]
    void ChangeEmailApp(NSObject sender)
    {
    }

    [Action("ChangeFileType:")]
    void ChangeFileType(NSObject sender)
    {
        // The as-cast yields null for a sender that is not an NSPopUpButton, and the property
        // access then throws. The index is narrowed from nint to int.
        var selectedIndex = (int)(sender as NSPopUpButton).IndexOfSelectedItem;
        // Assigns only when the index differs, so picking the already selected type leaves the
        // view model untouched.
        if (ViewModel.FileActionSettingContent.FileSaveSettingViewModel.SelectedFileTypeIndex != selectedIndex)
            ViewModel.FileActionSettingContent.FileSaveSettingViewModel.SelectedFileTypeIndex = selectedIndex;
    }

    #endregion

    #region Outlets

    [Outlet]
    NSTextField AppDescriptionLabel { get; set; }

    [Outlet]
    NSImageView AppIconImage { get; set; }

    [Outlet]
    NSButton AttachButton { get; set; }

    [Outlet]
    NSTextField BaseFileNameExampleLabel { get; set; }

    [Outlet]
    NSButton CancelButton { get; set; }

    [Outlet]
    NSButton DefaultButton { get; set; }

    [Outlet]
    NSTextField FileNameErrorMessageLabel { get; set; }

    [Outlet]
    NSTextField FileNameExampleLabel { get; set; }

    [Outlet]
    NSTextField FileNameGuidanceLabel { get; set; }

    [Outlet]
    NSTextField FileNameLabel { get; set; }

    [Outlet]
    NSTextField FileNameTextField { get; set; }

    [Outlet]
    NSTextField FileTypeLabel { get; set; }

    [Outlet]
    NSTextField FileTypeMessageLabel { get; set; }

    [Outlet]
    NSPopUpButton FileTypePopUp { get; set; }

    [Outlet]
    NSButton OptionButton { get; set; }

    [Outlet]
    NSTextField SelectAppLabel { get; set; }

    [Outlet]
    NSPopUpButton SelectAppPopUp { get; set; }

    /// <summary>
    /// Disposes each outlet and sets it to null; the null checks make a second call do nothing.
    /// </summary>
    void ReleaseDesignerOutlets()
    {
        if (AttachButton != null)
        {
            AttachButton.Dispose();
            AttachButton = null;
        }

        if (BaseFileNameExampleLabel != null)
        {
            BaseFileNameExampleLabel.Dispose();
            BaseFileNameExampleLabel = null;
        }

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

        if (FileTypeMessageLabel != null)
        {
            FileTypeMessageLabel.Dispose();
            FileTypeMessageLabel = null;
        }

        if (FileTypePopUp != null)
        {
            FileTypePopUp.Dispose();
            FileTypePopUp = null;
        }

        if (OptionButton != null)
        {
            OptionButton.Dispose();
            OptionButton = null;
        }

        if (SelectAppLabel != null)
        {
            SelectAppLabel.Dispose();
            SelectAppLabel = null;
        }

        if (SelectAppPopUp != null)
        {
            SelectAppPopUp.Dispose();
            SelectAppPopUp = null;
        }

        if (AppIconImage != null)
        {
            AppIconImage.Dispose();
            AppIconImage = null;
        }

        if (AppDescriptionLabel != null)
        {
            AppDescriptionLabel.Dispose();
            AppDescriptionLabel = null;
        }
    }

    #endregion
}
