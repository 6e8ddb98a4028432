/*
 * Defines the top status view, registered under the name TopStatusView. It has only the two
 * constructors AppKit uses for a native handle or a nib archive, and its Initialize method is
 * empty.
 */
using System;
using AppKit;
using Foundation;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Parts;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("TopStatusView")]
    public class TopStatusView : ElravoViewBase
    {
        #region Constructor
        public TopStatusView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public TopStatusView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
        #endregion
    }
}
