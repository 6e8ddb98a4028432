/*
 * A native-registered dialog window for choosing where scan results are saved; it adds only
 * constructors and an AwakeFromNib override that defers to ElravoWindowBase.
 */
using System;

using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// スキャン結果の保存先を設定するダイアログウィンドウ.
    /// </summary>
    [Register("ScanSaveDialog")]
    public class ScanSaveDialog : ElravoWindowBase
    {
        #region インスタンス生成

        /// <summary>
        /// Wraps an existing native window by its handle.
        /// </summary>
        public ScanSaveDialog(IntPtr handle) : base(handle)
        {

        }

        /// <summary>
        /// Called when the window is unarchived from a nib.
        /// </summary>
        [Export("initWithCoder:")]
        public ScanSaveDialog(NSCoder coder) : base(coder)
        {

        }

        #endregion

        #region プロパティ

        #endregion

        /// <summary>
        /// ビューがロードされた時.
        /// </summary>
        public override void AwakeFromNib()
        {
            // Only runs the base wake-up step.
            base.AwakeFromNib();
        }
    }
}
