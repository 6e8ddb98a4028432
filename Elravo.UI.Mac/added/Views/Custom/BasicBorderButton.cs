// Missing from the first commit; written from its callers (TopViewController's status button, NextToPrintPreviewExecuteButton derives from it).
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// A basic button drawn with its border line.
    /// </summary>
    [Register("BasicBorderButton")]
    public class BasicBorderButton : BasicButtonBase
    {
        public BasicBorderButton() : base()
        {
        }

        public BasicBorderButton(NativeHandle handle) : base(handle)
        {
        }

        protected override bool WithBorder => true;
    }
}
