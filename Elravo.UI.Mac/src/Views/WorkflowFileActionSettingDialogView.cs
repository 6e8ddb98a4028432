/*
 * The root view type of the workflow file-action setting dialog's content, registered so that a
 * nib can create it. Both constructors route through the Initialize hook, which is empty.
 */
using System.Linq;
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
namespace Elravo.UI.Mac.Views
{
    [Register("WorkflowFileActionSettingDialogView")]
    public class WorkflowFileActionSettingDialogView : ElravoViewBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public WorkflowFileActionSettingDialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public WorkflowFileActionSettingDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
        #endregion
    }
}
