/*
 * Window controller for the device-information dialog: it loads the
 * "SelectDeviceInformationDialog" nib with a given content view controller and title, and retypes
 * Window to the dialog's window class. It overrides nothing else, so closing and modal handling
 * are left to the base class.
 */
using System;

using Foundation;
using AppKit;
using CoreGraphics;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Registered under this name so the nib can reference the class.
    /// </summary>
    [Register("SelectDeviceInformationDialogController")]
    public class SelectDeviceInformationDialogController : ElravoWindowControllerBase
    {
        #region インスタンス生成

        public SelectDeviceInformationDialogController(IntPtr handle) : base(handle)
        {

        }

        [Export("initWithCoder:")]
        public SelectDeviceInformationDialogController(NSCoder coder) : base(coder)
        {

        }

        /// <summary>
        /// Hands the nib name, content controller and title to the base class.
        /// </summary>
        public SelectDeviceInformationDialogController(ElravoViewControllerBase contentViewController, string title)
            : base("SelectDeviceInformationDialog", contentViewController, title)
        {

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ウィンドウビュー.
        /// </summary>
        /// <value>ウィンドウビュー.</value>
        public new SelectDeviceInformationDialog Window
        {
            // Casts the base window, so the nib's window must be a SelectDeviceInformationDialog
            // or this throws.
            get { return (SelectDeviceInformationDialog)base.Window; }
        }

        #endregion
    }
}
