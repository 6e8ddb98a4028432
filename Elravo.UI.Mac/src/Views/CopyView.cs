/*
 * View class registered under its class name so nib loading can create it through the handle or
 * coder constructor. Initialize is empty.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register(nameof(CopyView))]
    public class CopyView : ElravoViewBase
    {
        public CopyView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }
        [Export("initWithCoder:")]
        public CopyView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {

        }
    }
}
