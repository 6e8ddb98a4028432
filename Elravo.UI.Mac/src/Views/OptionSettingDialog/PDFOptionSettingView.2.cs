/*
 * Declares an NSView subclass registered with the Objective-C runtime as PDFOptionSettingView. It
 * has the two constructors the runtime uses: one wraps an existing native handle, and one,
 * exported as initWithCoder:, unarchives the view from a nib. Both call an empty Initialize.
 */
using System;
using AppKit;
using Foundation;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Resources.PCL.Strings;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Utils;

namespace Elravo.UI.Mac.Views.OptionSettingDialog
{
    [Register("PDFOptionSettingView")]
    public class PDFOptionSettingView : NSView
    {
        #region Constructors
        public PDFOptionSettingView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PDFOptionSettingView(NSCoder coder) : base(coder)
        {            
            Initialize();
        }

        void Initialize()
        {
        }
        #endregion
    }
}
