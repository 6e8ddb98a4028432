/*
 * A custom NSView registered under its class name so a nib can create it. Its constructors wrap an
 * existing native handle or load from an archive, and it adds no behavior of its own.
 */
using System;
using Elravo.UI.Mac.Views.Base;
using Foundation;
using AppKit;
using CoreGraphics;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;

namespace Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog
{
    [Register("ScanImageCorrectionSettingView")]
    public class ScanImageCorrectionSettingView : ElravoViewBase
    {
        #region Constructor
        public ScanImageCorrectionSettingView(IntPtr handle)
            : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanImageCorrectionSettingView(NSCoder coder)
            : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
        #endregion
    }
}
