/*
 * Window controller for the privacy policy dialog. Both constructors built in code pass the window
 * name "PrivacyPolicyDialog" to ElravoWindowControllerBase, one without and one with a content
 * view controller and title. The handle and coder constructors and AwakeFromNib only defer to the
 * base class. Window narrows the base window to PrivacyPolicyDialog and throws
 * InvalidCastException for any other type.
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
    [Register("PrivacyPolicyDialogController")]
    public class PrivacyPolicyDialogController : ElravoWindowControllerBase
    {
        public PrivacyPolicyDialogController() : base("PrivacyPolicyDialog")
        {
        }

        public PrivacyPolicyDialogController(ElravoViewControllerBase contentViewController, string title) : base("PrivacyPolicyDialog", contentViewController, title)
        {
        }

        public PrivacyPolicyDialogController(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public PrivacyPolicyDialogController(NSCoder coder) : base(coder)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        public new PrivacyPolicyDialog Window => (PrivacyPolicyDialog)base.Window;
    }
}
