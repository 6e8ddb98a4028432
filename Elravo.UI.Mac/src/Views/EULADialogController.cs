/*
 * Window controller for the "EULADialog" nib. One constructor loads the nib alone; another also
 * takes a content view controller and a title. Window returns the base window cast to EULADialog.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("EULADialogController")]
    public class EULADialogController : ElravoWindowControllerBase
    {
        #region Constructors

        public EULADialogController(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public EULADialogController(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// Loads the nib without passing any content controller or title.
        /// </summary>
        public EULADialogController() : base("EULADialog")
        {
        }

        public EULADialogController(ElravoViewControllerBase contentViewController, string title) 
            : base("EULADialog", contentViewController, title)
        {
        }

        #endregion

        #region ElravoWindowControllerBase のオーバーライド

        public override void AwakeFromNib() => base.AwakeFromNib();

        #endregion

        #region Properties

        public new EULADialog Window
        {
            get
            {
                // Throws on the cast if the nib's window is not an EULADialog.
                return (EULADialog)base.Window;
            }
        }

        #endregion
    }
}
