using System;
using System.Linq;
using Foundation;
using AppKit;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Window controller that hosts a ElravoViewControllerBase as dialog content. The Register name
    /// must match the XIB.
    /// </summary>
    [Register("SelectDeviceDialogController")]
    public class SelectDeviceDialogController : ElravoWindowControllerBase
    {
        #region Constructor

        /// <summary>
        ///  Called when created from unmanaged code
        /// </summary>
        public SelectDeviceDialogController(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        ///  Called when created directly from a XIB file
        /// </summary>
        [Export("initWithCoder:")]
        public SelectDeviceDialogController(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        ///  Call to load from the XIB/NIB file
        /// </summary>
        public SelectDeviceDialogController(ElravoViewControllerBase contentViewController, string title) : base("SelectDeviceDialog", contentViewController, title)
        {
        }

        #endregion

        #region Method

        /// <summary>
        /// 初期化
        /// </summary>
        public override void AwakeFromNib()
        {
            //基底クラスのAwakeFromNibを呼ぶ
            base.AwakeFromNib();
        }


        #endregion

        #region Property

        /// <summary>
        /// This shadows base.Window with a cast. It throws if the XIB's window is not a
        /// SelectDeviceDialog.
        /// </summary>
        public new SelectDeviceDialog Window
        {
            get { return (SelectDeviceDialog)base.Window; }
        }

        #endregion
    }
}
