/*
 * Declares the window class for the workflow guidance dialog on top of ElravoWindowBase; its two
 * constructors cover native-handle wrapping and nib decoding, and AwakeFromNib adds nothing beyond
 * the base call.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM;
using AppKit;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views
{
    [Register("WorkflowGuidanceDaialog")]
    public class WorkflowGuidanceDaialog : ElravoWindowBase
    {
        public WorkflowGuidanceDaialog(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public WorkflowGuidanceDaialog(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
    }
}
