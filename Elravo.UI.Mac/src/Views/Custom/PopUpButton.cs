/*
 * NSPopUpButton subclass registered under its class name so nib files can create it; it adds no
 * behavior.
 */
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Custom
{
    [Register("PopUpButton")]
    public class PopUpButton : NSPopUpButton
    {
        public PopUpButton()
        {
        }

        public PopUpButton(NativeHandle handle) : base(handle)
        {
        }
    }
}
