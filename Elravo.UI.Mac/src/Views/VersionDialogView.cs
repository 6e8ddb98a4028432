/*
 * The root view type of the version dialog's content, registered so that a nib can create it. Both
 * constructors pass through the Initialize hook, which is empty.
 */
using System.Linq;
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("VersionDialogView")]
    public class VersionDialogView : ElravoViewBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public VersionDialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public VersionDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
        #endregion
    }
}
