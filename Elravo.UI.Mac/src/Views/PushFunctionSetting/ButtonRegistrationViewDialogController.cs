/*
 * Opens the button registration window from its nib with a given content view controller and
 * title. On AwakeFromNib it installs a window delegate that asks that controller's view model for
 * ConfirmExit before the window may close. When the content controller is not a
 * ButtonRegistrationViewController, the cast yields null and closing is always allowed.
 */
using AppKit;

using Foundation;

using MvvmCross.ViewModels;

using Elravo.UI.Core;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushFunctionSetting;

[Register("ButtonRegistrationViewDialogController")]
public class ButtonRegistrationViewDialogController : ElravoWindowControllerBase
{
    public ButtonRegistrationViewDialogController(ObjCRuntime.NativeHandle handle) : base(handle)
    {
    }

    [Export("initWithCoder:")]
    public ButtonRegistrationViewDialogController(NSCoder coder) : base(coder)
    {
    }

    /// <summary>
    /// Set only by the constructor that takes a content controller; AwakeFromNib passes it to the
    /// delegate.
    /// </summary>
    private ElravoViewControllerBase viewController;

    public ButtonRegistrationViewDialogController() : base("ButtonRegistrationViewDialog")
    {
    }

    public ButtonRegistrationViewDialogController(ElravoViewControllerBase contentViewController, string title) :
            base("ButtonRegistrationViewDialog", contentViewController, title)
    {
        this.viewController = contentViewController;
    }

    public override void AwakeFromNib()
    {
        base.AwakeFromNib();
        this.Window.Delegate = new ButtonRegistrationViewDialogDelegate(this.viewController);
    }

    public new ButtonRegistrationViewDialog Window => (ButtonRegistrationViewDialog)base.Window;
}

public class ButtonRegistrationViewDialogDelegate : NSWindowDelegate
{
    private readonly ButtonRegistrationViewController controller;

    public ButtonRegistrationViewDialogDelegate(ElravoViewControllerBase viewController) =>
            this.controller = viewController as ButtonRegistrationViewController;

    public override bool WindowShouldClose(NSObject sender) => this.controller?.ViewModel.ConfirmExit() ?? true;
}
