/*
 * Declares the ElravoViewBase subclass registered as CreateWorkflowView for creation from a nib or
 * a native handle; both constructors call Initialize, which has no body, so all behavior comes
 * from the base class.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM;
using strs = Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.WorkflowHandling
{
    [Register("CreateWorkflowView")]
    public class CreateWorkflowView : ElravoViewBase
    {
        public CreateWorkflowView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public CreateWorkflowView(Foundation.NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
