/*
 * Registers a nib-backed view with the Objective-C runtime; both its handle and coder constructors
 * end in an empty Initialize hook.
 */
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.PushFunctionSetting
{
  [Register("ButtonRegistrationView")]
  public class ButtonRegistrationView : ElravoViewBase
  {
    public ButtonRegistrationView (ObjCRuntime.NativeHandle handle) : base(handle)
    { Initialize (); }
    [Foundation.Export("initWithCoder:")]
    public ButtonRegistrationView (Foundation.NSCoder coder) : base(coder)
    { Initialize (); }
    private void Initialize ()
    {
    }
  }
}
