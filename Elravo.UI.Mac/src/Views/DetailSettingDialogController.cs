/*
 * Window controller for the detail-setting dialog. It passes the "DetailSettingDialog" nib name, a
 * content view controller and a title to ElravoWindowControllerBase, and its Window property
 * returns the base window cast to DetailSettingDialog.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("DetailSettingDialogController")]
    public class DetailSettingDialogController : ElravoWindowControllerBase
    {
        #region Constructors

        public DetailSettingDialogController(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public DetailSettingDialogController(NSCoder coder) : base(coder)
        {
        }

        public DetailSettingDialogController(ElravoViewControllerBase contentViewController, string title)
            : base("DetailSettingDialog", contentViewController, title)
        {
        }

        #endregion

        #region ElravoWindowControllerBase のオーバーライド

        public override void AwakeFromNib() => base.AwakeFromNib();

        #endregion

        #region Properties

        public new DetailSettingDialog Window
        {
            get
            {
                // The cast throws if the window loaded from the nib is not a DetailSettingDialog.
                return (DetailSettingDialog)base.Window;
            }
        }

        #endregion
    }
}
