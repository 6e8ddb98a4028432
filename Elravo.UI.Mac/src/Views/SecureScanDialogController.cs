/*
 * Controls the secure scan dialog window. The main constructor passes the SecureScanDialog window
 * name, a content view controller and a title to ElravoWindowControllerBase. The Window property
 * returns the base window cast to SecureScanDialog, and that cast throws for any other window
 * type.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views;

[Register(nameof(SecureScanDialogController))]
public class SecureScanDialogController : ElravoWindowControllerBase
{
    public SecureScanDialogController(NativeHandle handle) : base(handle)
    {
    }

    [Export("initWithCoder:")]
    public SecureScanDialogController(NSCoder coder) : base(coder)
    {
    }

    public SecureScanDialogController(ElravoViewControllerBase contentViewController, string title) : base(
        nameof(SecureScanDialog), contentViewController, title)
    {
    }

    public override void AwakeFromNib()
    {
        base.AwakeFromNib();
    }

    public new SecureScanDialog Window => (SecureScanDialog)base.Window;

    void ReleaseDesignerOutlets()
    {
    }
}
