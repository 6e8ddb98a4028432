/*
 * A window class registered for the version dialog. Its constructors pass through to
 * ElravoWindowBase, and AwakeFromNib adds nothing beyond the base call.
 */
using Foundation;
using CoreGraphics;
using ObjCRuntime;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("VersionDialog")]
    public class VersionDialog : ElravoWindowBase
    {
        public VersionDialog(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public VersionDialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
