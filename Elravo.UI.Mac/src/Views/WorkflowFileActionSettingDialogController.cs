/*
 * Window controller for the workflow file-action setting dialog, marked for MvvmCross content
 * presentation. Window narrows the base window to WorkflowFileActionSettingDialog with a hard
 * cast.
 */
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platforms.Mac.Presenters.Attributes;

namespace Elravo.UI.Mac.Views
{
    [MvxContentPresentation]
    [Register("WorkflowFileActionSettingDialogController")]
    public class WorkflowFileActionSettingDialogController : ElravoWindowControllerBase
    {
        public WorkflowFileActionSettingDialogController(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public WorkflowFileActionSettingDialogController(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// Loads the window by name without a content controller or title; the two-argument
        /// constructor below supplies both.
        /// </summary>
        public WorkflowFileActionSettingDialogController()
            : base("WorkflowFileActionSettingDialog")
        {
        }

        public WorkflowFileActionSettingDialogController(ElravoViewControllerBase contentViewController, string title)
            : base("WorkflowFileActionSettingDialog", contentViewController, title)
        {
        }

        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        new public WorkflowFileActionSettingDialog Window
        {
            get { return (WorkflowFileActionSettingDialog)base.Window; }
        }
    }
}
