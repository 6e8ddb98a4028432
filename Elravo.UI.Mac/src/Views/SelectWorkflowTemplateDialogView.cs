using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    #region ビュー

    /// <summary>
    /// The registered name must match the class name used in the XIB.
    /// </summary>
    [global::Foundation.Register("SelectWorkflowTemplateDialogView")]
    public class SelectWorkflowTemplateDialogView : ElravoViewBase       // ビュー利用時
    {
        #region Constructors
        // Called when created from unmanaged code
        public SelectWorkflowTemplateDialogView (NativeHandle handle) : base (handle)
        {
            Initialize();
        }
        
        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public SelectWorkflowTemplateDialogView (NSCoder coder) : base (coder)
        {
            Initialize();
        }

        /// <summary>
        /// Both constructors call this, so setup placed here runs however the view is created.
        /// </summary>
        private void Initialize()
        {
        }
        #endregion

    }
    #endregion
}
