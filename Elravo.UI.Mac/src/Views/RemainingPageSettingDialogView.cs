/*
 * ElravoViewBase subclass registered as the remaining page setting dialog's view; the nib creates
 * it through the handle or coder constructor, and both call an empty Initialize.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    #pragma warning disable confidential
    [Register("RemainingPageSettingDialogView")]
    public class RemainingPageSettingDialogView : ElravoViewBase
    {
        #region Constructors
        #pragma warning disable confidential // [For Apple]Keyword "override" report false
        public RemainingPageSettingDialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }
        [Export("initWithCoder:")]
        public RemainingPageSettingDialogView(NSCoder coder) : base(coder)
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
    #pragma warning restore confidential
}
