/*
 * A native-registered dialog window for choosing device information; it adds only constructors and
 * an AwakeFromNib override that defers to ElravoWindowBase, with all window behaviour coming from
 * the base class and the nib.
 */
using AppKit;
using Foundation;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Event;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Controls;
using System;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// デバイス情報を選択するダイアログウィンドウ.
    /// </summary>
    [Register("SelectDeviceInformationDialog")]
    public class SelectDeviceInformationDialog : ElravoWindowBase
    {
        #region インスタンス生成

        /// <summary>
        /// Wraps an existing native window by its handle.
        /// </summary>
        public SelectDeviceInformationDialog(IntPtr handle) : base(handle)
        {

        }

        /// <summary>
        /// Called when the window is unarchived from a nib.
        /// </summary>
        [Export("initWithCoder:")]
        public SelectDeviceInformationDialog(NSCoder coder) : base(coder)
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
