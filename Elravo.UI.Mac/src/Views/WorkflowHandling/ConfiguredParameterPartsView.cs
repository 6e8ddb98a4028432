/*
 * Declares the NSView subclass registered as ConfiguredParameterPartsView; both the native-handle
 * and nib-decoding constructors call Initialize, which performs no setup, so the view has no
 * behavior beyond NSView.
 */
using Foundation;
using AppKit;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
using strs = Elravo.UI.Resources.PCL.OEM.Strings;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views.WorkflowHandling
{
    [Register("ConfiguredParameterPartsView")]
    public class ConfiguredParameterPartsView : NSView
    {
        public ConfiguredParameterPartsView (NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        [Export ("initWithCoder:")]
        public ConfiguredParameterPartsView (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        void Initialize ()
        {

        }
    }
}
