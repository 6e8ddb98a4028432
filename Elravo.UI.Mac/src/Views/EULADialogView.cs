using Foundation;
using AppKit;
using CoreGraphics;
using ObjCRuntime;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.ViewModel;
using ElravoUIResourcesPCLOEMStringsResources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Root view of the privacy policy dialog content. All of its behaviour comes from
    /// ElravoViewBase.
    /// </summary>
    [Register("EULADialogView")]
    public class EULADialogView : ElravoViewBase
    {
        public EULADialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public EULADialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
