/*
 * Defines the root view of the scan result screen, registered under the name ScanResultView. It
 * has only the two constructors AppKit uses for a native handle or a nib archive, and Initialize
 * is empty.
 */
using System;

using Foundation;
using AppKit;
using CoreGraphics;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Mac.Views.Cells;
using Elravo.UI.Mac.Views.Parts;
using CoreAnimation;

namespace Elravo.UI.Mac.Views.Parts
{
    [Register("ScanResultView")]
    public class ScanResultView : ElravoViewBase
    {
		#region Constructor
        public ScanResultView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
		public ScanResultView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

		void Initialize()
		{
		}
		#endregion
    }
}
