/*
 * Window class for the print source dialog, registered with the Objective-C runtime as
 * PrintSourceDialog; it adds no state and only forwards its two constructors and AwakeFromNib to
 * ElravoWindowBase.
 */
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;

using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views
{
    [Register("PrintSourceDialog")]
    public class PrintSourceDialog : ElravoWindowBase
    {
        #region Constructor
        public PrintSourceDialog(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public PrintSourceDialog(NSCoder coder) : base(coder)
        {
        }
        #endregion

        #region Event
        public override void AwakeFromNib()
        {
            base.AwakeFromNib();
        }
        #endregion
    }
}
