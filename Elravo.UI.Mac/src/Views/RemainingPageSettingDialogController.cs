/*
 * Window controller that loads its window from the "RemainingPageSettingDialog" nib and exposes it
 * as the typed RemainingPageSettingDialog. The parameterless constructor gives the base only the
 * nib name, while the other also passes a content view controller and a window title.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    #pragma warning disable confidential
    [Register("RemainingPageSettingDialogController")]
    public class RemainingPageSettingDialogController : ElravoWindowControllerBase
    {
        #region Constructors
        #pragma warning disable confidential // [For Apple]Keyword "override" report false
        public RemainingPageSettingDialogController(NativeHandle handle) : base(handle)
        {
        }
        [Export("initWithCoder:")]
        public RemainingPageSettingDialogController(NSCoder coder) : base(coder)
        {
        }
        #pragma warning restore
        #pragma warning restore confidential
        public RemainingPageSettingDialogController() : base("RemainingPageSettingDialog") { }
        public RemainingPageSettingDialogController(ElravoViewControllerBase contentViewController, string title) 
            : base("RemainingPageSettingDialog", contentViewController, title) { }
        #endregion

        #pragma warning disable confidential
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the nib's window is of another class.
        /// </summary>
        new public RemainingPageSettingDialog Window
        {
            get { return (RemainingPageSettingDialog)base.Window; }
        }
        #pragma warning restore confidential
    }
}
