/*
 * NSView subclass registered as the push workflow setting dialog's view; both constructors call an
 * empty Initialize, so it only gives the nib a named class and the view controller a typed View.
 */
using Foundation;
using AppKit;
using ObjCRuntime;


namespace Elravo.UI.Mac.Views
{
    [Register("PushWorkflowSettingDialogView")]
    public class PushWorkflowSettingDialogView : NSView
    {
        #region Constructors

        #pragma warning disable confidential // [For Apple]Keyword "override" report false
        public PushWorkflowSettingDialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PushWorkflowSettingDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }
        #pragma warning restore
        #pragma warning restore confidential

        void Initialize()
        {
        }
        #endregion
    }
}
