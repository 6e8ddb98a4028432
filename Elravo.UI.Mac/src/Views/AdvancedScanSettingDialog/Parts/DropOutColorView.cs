/*
 * Plain NSView registered under the name DropOutColorView so a nib can create it; both native
 * constructors only run an empty Initialize.
 */
using Foundation;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

[Register("DropOutColorView")]
public class DropOutColorView : AppKit.NSView
{
    #region Constructors

    public DropOutColorView(ObjCRuntime.NativeHandle handle) : base(handle)
    {
        this.Initialize();
    }

    [Export("initWithCoder:")]
    public DropOutColorView(NSCoder coder) : base(coder)
    {
        this.Initialize();
    }

    void Initialize()
    {
    }
    #endregion
}
