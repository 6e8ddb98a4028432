/*
 * Registers an NSView subclass under the name FileSaveSettingView so a nib can create it. Both
 * constructors run Initialize, which is empty, so the view behaves as a plain NSView.
 */
using System;

using Foundation;
using AppKit;

using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
    [Register("FileSaveSettingView")]
    public class FileSaveSettingView : NSView
    {
        public FileSaveSettingView (IntPtr handle) : base (handle)
        {
            this.Initialize();
        }

        [Export ("initWithCoder:")]
        public FileSaveSettingView (NSCoder coder) : base (coder)
        {
            this.Initialize();
        }

        private void Initialize()
        {
        }
    }
}
