/*
 * Native view for the push scan settings dialog; its controller casts base.View to this type, so
 * the nib's root view must use this class.
 */
using AppKit;
using CoreAnimation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Mac.Services.PushScan;

using Elravo.UI.Mac.Services;
using Elravo.UI.Mac.Views.Parts;
using Elravo.UI.Resources.PCL.OEM.Strings;
using MvvmCross.Commands;
using Elravo.UI.Mac.Utils;
using Foundation;

namespace Elravo.UI.Mac.Views.PushScanSettingDialog
{
    /// <summary>
    /// Registered so the nib can create this view. Both constructors run Initialize, which is
    /// empty.
    /// </summary>
    [Register("PushScanSettingDialogView")]
    public class PushScanSettingDialogView : NSView
    {
        #region Constructors
        /// <summary>
        /// Used when the runtime wraps an already existing native instance of this view.
        /// </summary>
        public PushScanSettingDialogView(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// AppKit calls initWithCoder: when it unarchives the view from the nib.
        /// </summary>
        [Export("initWithCoder:")]
        public PushScanSettingDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Both constructors call this, so setup added here runs however the view is created.
        /// </summary>
        void Initialize()
        {
        }

        #endregion

    }
}
