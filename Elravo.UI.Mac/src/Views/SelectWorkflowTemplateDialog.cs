using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    #region ウィンドウ

    /// <summary>
    /// The registered name must match the class name used in the XIB, or the window cannot be
    /// created from it.
    /// </summary>
    [global::Foundation.Register("SelectWorkflowTemplateDialog")]
    public class SelectWorkflowTemplateDialog : ElravoWindowBase   // ウィンドウ利用時
    {
        #region Constructors

        // Called when created from unmanaged code
        public SelectWorkflowTemplateDialog(global::ObjCRuntime.NativeHandle handle) : base(handle)
        {
        }

        // Called when created directly from a XIB file
        [global::Foundation.Export("initWithCoder:")]
        public SelectWorkflowTemplateDialog(global::Foundation.NSCoder coder) : base(coder)
        {
        }

        #endregion

        /// <summary>
        /// Only forwards to the base class. Setup that needs the XIB's outlets belongs after this
        /// call.
        /// </summary>
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

    }
    #endregion
}
