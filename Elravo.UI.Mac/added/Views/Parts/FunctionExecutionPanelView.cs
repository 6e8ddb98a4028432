// Missing from the first commit; written from its callers (FunctionExecutionPanelViewController's view, PrintPageSelectedViewController's outlet) after its sibling CopyFunctionExecutionPanelView.
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// The view of the function execution panel (the xib "FunctionExecutionPanelView").
    /// </summary>
    [Register("FunctionExecutionPanelView")]
    public class FunctionExecutionPanelView : ElravoViewBase
    {
        public FunctionExecutionPanelView(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public FunctionExecutionPanelView(NSCoder coder) : base(coder)
        {
        }
    }
}
