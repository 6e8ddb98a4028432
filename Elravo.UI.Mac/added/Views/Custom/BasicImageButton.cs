// Missing from the first commit; written from its callers (the image buttons of the top, preview, page-select, device-select and cloud views).
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// A basic button that shows an image and no border.
    /// </summary>
    [Register("BasicImageButton")]
    public class BasicImageButton : BasicButtonBase
    {
        public BasicImageButton() : base()
        {
        }

        public BasicImageButton(NativeHandle handle) : base(handle)
        {
        }

        protected override string NormalColorString => Colors.BasicImageButtonNormal;

        protected override bool WithBorder => false;
    }
}
