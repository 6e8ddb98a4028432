/*
 * Declares the view class for the scan key setting part that shows the current device. Its two
 * constructors serve AppKit's wrapping of an existing native handle and its decoding from a nib.
 */
using AppKit;
using Foundation;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("ScanKeySettingCurrentDeviceView")]
    public class ScanKeySettingCurrentDeviceView : ElravoViewBase
    {
        public ScanKeySettingCurrentDeviceView(NativeHandle handle) : base(handle)
        {
            this.Initialize();
        }

        [Export ("initWithCoder:")]
        public ScanKeySettingCurrentDeviceView (Foundation.NSCoder coder) : base(coder)
        {
            // Both constructors call Initialize, which has nothing to do, so any setup placed
            // there runs on both creation paths.
            this.Initialize ();
        }

        void Initialize ()
        {
        }
    }
}
