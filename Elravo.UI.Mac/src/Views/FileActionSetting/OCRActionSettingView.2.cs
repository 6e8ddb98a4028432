/*
 * Registers a view subclass with the Objective-C runtime under a fixed name, so it can be created
 * from a native handle or unarchived through initWithCoder:.
 */
using System;
using AppKit;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
    [Register("OCRActionSettingView")]
    public class OCRActionSettingView : ElravoViewBase
    {
        public OCRActionSettingView (nint handle) : base(handle) { Initialize(); }

        [Export("initWithCoder:")]
        public OCRActionSettingView(NSCoder coder) : base(coder) { Initialize(); }

        private void Initialize()
        {
        }
    }
}
