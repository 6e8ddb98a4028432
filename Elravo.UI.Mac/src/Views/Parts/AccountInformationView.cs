using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// Root view of the account panel. Register exposes the class to the Objective-C runtime under
    /// this name, which lets the nib create it. Both constructors route through the empty
    /// Initialize.
    /// </summary>
    [Register("AccountInformationView")]
    public class AccountInformationView : ElravoViewBase
    {
        #region Lifecycle
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountInformationView" /> class.
        /// </summary>
        /// <param name="handle">The handle.</param>
        public AccountInformationView (ObjCRuntime.NativeHandle handle) : base (handle)
        {
           Initialize ();
        }

        /// <summary>
        /// Constructor for YAMM
        /// </summary>
        /// <param name="coder">The coder.</param>
        [Export ("initWithCoder:")]
        public AccountInformationView (NSCoder coder) : base (coder)
        {
           Initialize ();
        }

        /// <summary>
        /// Initializes instance.
        /// </summary>
        private void Initialize ()
        {
        }
        #endregion
    }
}
