// Missing from the first commit; written from its callers (the option-setting labels that follow their controls' Enabled).
using AppKit;
using Foundation;
using ObjCRuntime;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Custom
{
    /// <summary>
    /// A label that greys its text out while it is disabled.
    /// </summary>
    [Register("DisableableTextField")]
    public class DisableableTextField : NSTextField
    {
        public DisableableTextField(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public DisableableTextField(NSCoder coder) : base(coder)
        {
        }

        public override bool Enabled
        {
            get => base.Enabled;
            set
            {
                base.Enabled = value;
                TextColor = value ? ColorUtil.ConvertNSColorFromString(Colors.Text) : NSColor.DisabledControlText;
            }
        }
    }
}
