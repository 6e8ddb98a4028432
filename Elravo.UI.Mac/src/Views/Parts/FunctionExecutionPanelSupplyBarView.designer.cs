using AppKit;
using Foundation;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Converters;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("FunctionExecutionPanelSupplyBarView")]
    public class FunctionExecutionPanelSupplyBarView : NSView
    {
        #region Lifecycle

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionExecutionPanelSupplyBarView" /> class.
        /// </summary>
        /// <param name="handle">The handle.</param>
        public FunctionExecutionPanelSupplyBarView (ObjCRuntime.NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        /// <summary>
        /// Constructor for YAMM
        /// </summary>
        /// <param name="coder">The coder.</param>
        [Export ("initWithCoder:")]
        public FunctionExecutionPanelSupplyBarView (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        /// <summary>
        /// Initialized Instance.
        /// </summary>
        private void Initialize ()
        {
        }
        #endregion Lifecycle
    }
}
