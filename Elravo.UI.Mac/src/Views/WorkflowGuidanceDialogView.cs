/*
 * Defines the view class that the guidance dialog's nib instantiates, built on ElravoViewBase;
 * both constructors route through Initialize, which performs no setup.
 */
using Foundation;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Resources.PCL.OEM;
using AppKit;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views
{
    [Register("WorkflowGuidanceDialogView")]
    public class WorkflowGuidanceDialogView : ElravoViewBase
    {
        public WorkflowGuidanceDialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public WorkflowGuidanceDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
