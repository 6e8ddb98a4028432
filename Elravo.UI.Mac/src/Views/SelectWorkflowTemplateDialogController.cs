using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    #region ウィンドウコントローラー

    [global::Foundation.Register("SelectWorkflowTemplateDialogController")]
    public class SelectWorkflowTemplateDialogController : ElravoWindowControllerBase  // ウィンドウコントローラー利用時
    {
        #region Constructors

        // Called when created from unmanaged code
        public SelectWorkflowTemplateDialogController(global::ObjCRuntime.NativeHandle handle) : base(handle)
        {
        }

        // Called when created directly from a XIB file
        [global::Foundation.Export("initWithCoder:")]
        public SelectWorkflowTemplateDialogController(global::Foundation.NSCoder coder) : base(coder)
        {
        }

        // Call to load from the XIB/NIB file
        public SelectWorkflowTemplateDialogController() : base("SelectWorkflowTemplateDialog")
        {
        }

        /// <summary>
        /// Loads the same XIB as the other constructors and also passes the content view controller
        /// and title to the base class.
        /// </summary>
        public SelectWorkflowTemplateDialogController(ElravoViewControllerBase contentViewController, string title)
            : base("SelectWorkflowTemplateDialog", contentViewController, title)
        {
        }
        #endregion

        public override void WindowDidLoad()
        {
            base.WindowDidLoad();
        }

        // new to prevent stack overflow.
        public new SelectWorkflowTemplateDialog Window
        {
            // Reads base.Window rather than Window. Reading Window here would call this property
            // again. The cast throws if the window is not a SelectWorkflowTemplateDialog.
            get { return (SelectWorkflowTemplateDialog)base.Window; }
        }
    }
    #endregion
}
