/*
 * Declares the root view class for the ScanBefore screen. It is registered under its Objective-C
 * name and built either from a native handle or from the nib coder, and both paths run an empty
 * Initialize hook.
 */
using Foundation;
using AppKit;
using ObjCRuntime;

using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register("ScanBeforeView")]
    public class ScanBeforeView : ElravoViewBase
    {
        public ScanBeforeView (NativeHandle handle) : base (handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public ScanBeforeView (NSCoder coder) : base (coder)
        {
            this.Initialize();
        }

        private void Initialize()
        {

        }        
    }
}
