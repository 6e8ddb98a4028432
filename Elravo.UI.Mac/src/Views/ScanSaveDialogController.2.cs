/*
 * Window controller for the scan-save dialog: it loads the "ScanSaveDialog" nib with a given
 * content view controller and title, and when the window is loaded it attaches a delegate that
 * ends the application's modal session as the window closes. A caller running this window modally
 * therefore gets control back on close, without ending the modal session itself.
 */
using System;

using Foundation;
using AppKit;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Registered under this name so the nib can reference the class.
    /// </summary>
    [Register("ScanSaveDialogController")]
    public class ScanSaveDialogController : ElravoWindowControllerBase
    {
        #region インスタンス生成

        public ScanSaveDialogController(IntPtr handle) : base(handle)
        {

        }

        [Export("initWithCoder:")]
        public ScanSaveDialogController(NSCoder coder) : base(coder)
        {

        }

        /// <summary>
        /// Hands the nib name, content controller and title to the base class.
        /// </summary>
        public ScanSaveDialogController(ElravoViewControllerBase contentViewController, string title)
            : base("ScanSaveDialog", contentViewController, title)
        {

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ウィンドウビュー.
        /// </summary>
        /// <value>ウィンドウビュー.</value>
        public new ScanSaveDialog Window
        {
            // Casts the base window, so the nib's window must be a ScanSaveDialog.
            get { return (ScanSaveDialog)base.Window; }
        }

        #endregion

        #region ElravoWindowControllerBase 実装

        /// <summary>
        /// ウィンドウがロードされた時.
        /// </summary>
        public override void AwakeFromNib()
        {
            // The base wake-up runs first, so Window is loaded before the delegate is attached.
            base.AwakeFromNib();

            // ウィンドウ閉じるを検知できるようにする.
            // ウィンドウを閉じた時、モーダル解除.
            this.Window.Delegate = new SelectDeviceInformationDialogControllerDelegate();
        }

        /// <summary>
        /// ウィンドウクローズイベントの実装.
        /// </summary>
        private class SelectDeviceInformationDialogControllerDelegate : NSWindowDelegate
        {
            /// <summary>
            /// ウィンドウを閉じた時、モーダル実行中のメソッドを強制的に停止する.
            /// </summary>
            /// <param name="notification">NSNotification.</param>
            public override void WillClose(NSNotification notification)
            {
                // StopModal ends the running modal loop so the call that began it returns; without
                // it the loop would keep running after the window has gone.
                NSApplication.SharedApplication.StopModal();
            }
        }
        #endregion
    }
}
