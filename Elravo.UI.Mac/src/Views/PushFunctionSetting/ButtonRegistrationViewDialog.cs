/*
 * Window class for the button registration dialog; it only forwards its constructors and
 * AwakeFromNib to ElravoWindowBase.
 */
using AppKit;

using Foundation;

using Elravo.UI.Core.Services;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushFunctionSetting;

[Register("ButtonRegistrationViewDialog")]
public class ButtonRegistrationViewDialog : ElravoWindowBase
{
    public ButtonRegistrationViewDialog(ObjCRuntime.NativeHandle handle) : base(handle)
    {
    }

    [Export("initWithCoder:")]
    public ButtonRegistrationViewDialog(NSCoder coder) : base(coder)
    {
    }

    public override void AwakeFromNib()
    {
        base.AwakeFromNib();
    }
}
