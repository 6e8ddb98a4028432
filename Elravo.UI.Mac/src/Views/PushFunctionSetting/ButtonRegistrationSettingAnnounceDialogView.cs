/*
 * Announces that push setup is needed, as a dialog. The parameterless constructor loads the nib
 * named ButtonRegistrationSettingAnnounceDialogView from the main bundle. InitializeViews fills
 * the window title, heading, message and both button captions from localized resource strings.
 * SetBindings wires the setup and cancel buttons to the view model's OkCommand and CancelCommand.
 * The typed View and ViewModel properties hide the base ones with casts, and
 * IsDialogViewController returns true so the base controller treats this screen as a dialog.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.ViewModel.PushFunctionSetting;
using Elravo.UI.Resources.PCL.OEM.Strings;

#nullable enable

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

  /// <summary>
  /// Register exposes the class to the Objective-C runtime under this name, so the nib can
  /// instantiate it as its custom view class.
  /// </summary>
  [Register("ButtonRegistrationSettingAnnounceDialogView")]
  public  class ButtonRegistrationSettingAnnounceDialogView : NSView
  {
    /// <summary>
    /// The handle constructor wraps an existing native object, and the initWithCoder constructor
    /// runs when the view is unarchived from the nib; both end in the empty Initialize hook.
    /// </summary>
    public ButtonRegistrationSettingAnnounceDialogView(ObjCRuntime.NativeHandle handle) : base(handle)
    { Initialize(); }
    [Foundation.Export("initWithCoder:")]
    public ButtonRegistrationSettingAnnounceDialogView(Foundation.NSCoder coder) : base(coder)
    { Initialize(); }
    private void Initialize()
    {
    }
  }

  [Register("ButtonRegistrationSettingAnnounceDialogViewController")]
  public  class ButtonRegistrationSettingAnnounceDialogViewController : ElravoViewControllerBase
  {
    public ButtonRegistrationSettingAnnounceDialogViewController(ObjCRuntime.NativeHandle handle) : base(handle)
    { Initialize(); }
    [Foundation.Export("initWithCoder:")]
    public ButtonRegistrationSettingAnnounceDialogViewController(Foundation.NSCoder coder) : base(coder)
    { Initialize(); }
    public ButtonRegistrationSettingAnnounceDialogViewController() : base("ButtonRegistrationSettingAnnounceDialogView", Foundation.NSBundle.MainBundle)
    { Initialize(); }
    private void Initialize()
    {
    }
    protected override void InitializeViews()
    {
      // The window title carries the application name, while the dialog's own heading goes into
      // TitleTextField.
      Title = Resources.APP_APPLICATION_NAME;
      TitleTextField.StringValue = Resources.INF_NEED_PUSH_SETTING_TITLE;
      MessageTextField.StringValue = Resources.BTNREG_SETUP_MESSAGE;
      SetupButton.Title =  Resources.APP_SETTING_FUNCTION;
      CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
    }
    protected override void SetBindings()
    {
#pragma warning disable CS0618 // 型またはメンバーが旧式です
      // The CS0618 suppression covers the obsolete CreateBindingSet and Bind calls; none of the
      // bindings take effect until Apply runs.
      var bindingSet = this.CreateBindingSet<ButtonRegistrationSettingAnnounceDialogViewController, ButtonRegistrationSettingAnnounceDialogViewModel>();
      bindingSet.Bind(SetupButton).To(vm => vm.OkCommand);
      bindingSet.Bind(CancelButton).To(vm => vm.CancelCommand);
#pragma warning restore CS0618 // 型またはメンバーが旧式です
      bindingSet.Apply();
}
    public new ButtonRegistrationSettingAnnounceDialogView View
    {
      get
      {
        // The cast throws if the nib's root view is not a
        // ButtonRegistrationSettingAnnounceDialogView.
        return (ButtonRegistrationSettingAnnounceDialogView)base.View;
      }
    }

    public new ButtonRegistrationSettingAnnounceDialogViewModel ViewModel
    {
      get
      {
        return (ButtonRegistrationSettingAnnounceDialogViewModel)base.ViewModel;
      }
      set
      {
        // The setter upcasts to IMvxViewModel before storing it in the base property.
        base.ViewModel = (IMvxViewModel)value;
      }
    }
    protected override bool IsDialogViewController
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Outlets are connected when the nib loads and stay null until then, so InitializeViews must
    /// not run earlier.
    /// </summary>
    [Outlet]
    private NSButton CancelButton { get; set; }

    [Outlet]
    private NSTextField MessageTextField { get; set; }

    [Outlet]
    private NSButton SetupButton { get; set; }

    [Outlet]
    private NSTextField TitleTextField { get; set; }

    /// <summary>
    /// Each outlet is disposed and then set to null, and the null checks make a second call do
    /// nothing.
    /// </summary>
    private void ReleaseDesignerOutlets()
    {
      if (TitleTextField != null)
      {
        TitleTextField.Dispose();
        TitleTextField = null;
      }
      if (MessageTextField != null)
      {
        MessageTextField.Dispose();
        MessageTextField = null;
      }
      if (SetupButton != null)
      {
        SetupButton.Dispose();
        SetupButton = null;
      }
      if (CancelButton != null)
      {
        CancelButton.Dispose();
        CancelButton = null;
      }
    }
  }
}
