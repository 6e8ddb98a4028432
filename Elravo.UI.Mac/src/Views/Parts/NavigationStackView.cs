using System.Linq.Expressions;
using System.Diagnostics.Contracts;
using Foundation;
using AppKit;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Mac.Utils;
using MvvmCross;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// Registered under this name so a XIB can create it. It adds nothing to Base.ElravoViewBase
    /// except the two constructors needed for native creation and nib loading.
    /// </summary>
    [Register("NavigationStackView")]
    public class NavigationStackView : Base.ElravoViewBase
    {
        #region Constructors

        // Called when created from unmanaged code
        public NavigationStackView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public NavigationStackView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        #endregion
    }
}
