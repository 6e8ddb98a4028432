using System;
using AppKit;
using Foundation;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Events;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform.Converters;
using Elravo.Functions.iPrintAndScan.Utils.Values;
using Elravo.UI.Mac.Utils.Binding;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Empty view shown before scanning. The Register name must match the XIB so the native side
    /// can create it.
    /// </summary>
    [Register("ScanBeforeView")]
    public class ScanBeforeView : ElravoViewBase
    {
        #region Constructor

        /// <summary>
        ///  Called when created from unmanaged code
        /// </summary>
        public ScanBeforeView(IntPtr handle) : base(handle)
        {
            // Both native constructors call Initialize, so setup added there runs however the view
            // is created.
            Initialize();
        }

        /// <summary>
        ///  Called when created directly from a XIB file
        /// </summary>
        [Export("initWithCoder:")]
        public ScanBeforeView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        #endregion

       
    }
}
