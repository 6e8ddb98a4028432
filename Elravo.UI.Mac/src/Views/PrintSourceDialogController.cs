/*
 * Window controller for the print source dialog. The content constructor passes the window name
 * "PrintSourceDialog", the content view controller and the title to ElravoWindowControllerBase.
 * Window narrows the base window to PrintSourceDialog and throws InvalidCastException for any
 * other window type. The handle and coder constructors and AwakeFromNib only defer to the base
 * class.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;


namespace Elravo.UI.Mac.Views
{
    [Register("PrintSourceDialogController")]
    public class PrintSourceDialogController : ElravoWindowControllerBase
    {
        public PrintSourceDialogController(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public PrintSourceDialogController(NSCoder coder) : base(coder)
        {
        }

        public PrintSourceDialogController(ElravoViewControllerBase contentViewController, string title) : base("PrintSourceDialog", contentViewController, title)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        public new PrintSourceDialog Window => (PrintSourceDialog)base.Window;
    }
}
