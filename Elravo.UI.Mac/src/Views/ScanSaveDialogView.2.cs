/*
 * A native-registered content view for the scan-save dialog, created by the runtime or from a nib,
 * with no behaviour beyond ElravoViewBase.
 */
using System;

using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Registered under this name so nibs can instantiate it.
    /// </summary>
    [Register("ScanSaveDialogView")]
    public class ScanSaveDialogView : ElravoViewBase
    {
        #region インスタンス生成

        /// <summary>
        /// Wraps an existing native object by its handle.
        /// </summary>
        public ScanSaveDialogView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Called when the view is unarchived from a nib.
        /// </summary>
        [Export("initWithCoder:")]
        public ScanSaveDialogView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {

        }
        #endregion
    }
}
