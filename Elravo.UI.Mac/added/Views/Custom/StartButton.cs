// Missing from the first commit; written from its callers (MessageDialogViewController's start button, the nib's custom class).
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// The bordered button that starts a job, in the start colours.
    /// </summary>
    [Register("StartButton")]
    public class StartButton : ButtonBase
    {
        public StartButton() : base()
        {
        }

        public StartButton(NativeHandle handle) : base(handle)
        {
        }

        protected override string NormalColorString => Colors.StartButtonNormal;

        protected override string ClickedColorString => Colors.StartButtonClicked;

        protected override string BorderColorString => Colors.StartButtonBorderLine;

        protected override bool WithBorder => true;
    }
}
