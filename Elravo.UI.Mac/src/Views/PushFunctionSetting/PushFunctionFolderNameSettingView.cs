/*
 * Nib-backed view class for the push function folder name setting; its constructors forward to
 * NSView and run an empty Initialize.
 */
using AppKit;

using Foundation;

namespace Elravo.UI.Mac.Views.PushFunctionSetting;

[Register("PushFunctionFolderNameSettingView")]
public class PushFunctionFolderNameSettingView : NSView
{
    public PushFunctionFolderNameSettingView(ObjCRuntime.NativeHandle handle) : base(handle) => this.Initialize();

    [Export("initWithCoder:")]
    public PushFunctionFolderNameSettingView(NSCoder coder) : base(coder) => this.Initialize();

    private void Initialize()
    {
    }
}
