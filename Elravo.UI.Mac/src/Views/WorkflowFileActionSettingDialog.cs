/*
 * A window class registered for the workflow file-action setting dialog. Its constructors pass
 * through to ElravoWindowBase, and AwakeFromNib only calls the base.
 */
using Foundation;
using CoreGraphics;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.Platforms.Mac.Presenters.Attributes;

namespace Elravo.UI.Mac.Views
{
    [Register("WorkflowFileActionSettingDialog")]
    public class WorkflowFileActionSettingDialog : ElravoWindowBase
    {
        public WorkflowFileActionSettingDialog(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public WorkflowFileActionSettingDialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
