/*
 * A native-registered view for the scan-result window, created by the runtime or from a nib, with
 * no behaviour beyond ElravoViewBase.
 */
using System;

using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// スキャン結果を確認・保存するウィンドウビューのView.
    /// </summary>
    [Register("ScanAfterView")]
    public class ScanAfterView : ElravoViewBase
    {
        #region インスタンス生成

        /// <summary>
        /// Wraps an existing native object by its handle.
        /// </summary>
        public ScanAfterView(IntPtr handle) : base(handle)
        {
            Initialize();
        }

        /// <summary>
        /// Called when the view is unarchived from a nib.
        /// </summary>
        [Export("initWithCoder:")]
        public ScanAfterView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Runs from both constructors.
        /// </summary>
        private void Initialize()
        {
        }

        #endregion
    }
}
