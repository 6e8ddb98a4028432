/*
 * Controls the workflow guidance dialog window and, when built in code, loads it from the window
 * nib named WorkflowGuidanceDaialog.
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
    [MvxContentPresentation]
    [Register("WorkflowGuidanceDaialogController")]
    public class WorkflowGuidanceDaialogController : ElravoWindowControllerBase
    {
        public WorkflowGuidanceDaialogController(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public WorkflowGuidanceDaialogController(NSCoder coder) : base(coder)
        {
        }

        public WorkflowGuidanceDaialogController() : base ("WorkflowGuidanceDaialog")
        {
        }

        public override void WindowDidLoad()
        {
            base.WindowDidLoad();
        }

        /// <summary>
        /// Hands the content view controller and title to ElravoWindowControllerBase together with
        /// the same nib name; their handling lives in that base class.
        /// </summary>
        public WorkflowGuidanceDaialogController(ElravoViewControllerBase contentViewController, string title) : base("WorkflowGuidanceDaialog", contentViewController, title)
        {
        }

        /// <summary>
        /// Exposes the base window cast to WorkflowGuidanceDaialog; the cast throws if the nib
        /// supplies a different window class.
        /// </summary>
        new public WorkflowGuidanceDaialog Window => (WorkflowGuidanceDaialog)base.Window;
    }
}
