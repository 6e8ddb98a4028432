using System;
using AppKit;
using Foundation;
using Elravo.UI.Resources.PCL.Strings;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Core.Messages;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Mac.Views.Parts;
using Elravo.UI.Core.DisplayObjects;
using MvvmCross.Binding;
using MvvmCross.Platform.Converters;
using System.Runtime.CompilerServices;
using Elravo.UI.Core;
using MvvmCross.Binding.iOS.Views;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Utils.Binding;

namespace Elravo.UI.Mac.Views
{
    /// <summary>
    /// Window shell for the device selection dialog. The Register name must match the class name
    /// used in the XIB.
    /// </summary>
    [Register("SelectDeviceDialog")]
    public class SelectDeviceDialog : ElravoWindowBase
    {
        #region Constructor

        /// <summary>
        ///  Called when created from unmanaged code
        /// </summary>
        public SelectDeviceDialog(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        ///  Called when created directly from a XIB file
        /// </summary>
        [Export("initWithCoder:")]
        public SelectDeviceDialog(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        ///  AwakeFromNib when the window is loaded from a XIB file
        /// </summary>
        public override void AwakeFromNib()
        {
            //基底クラスのAwakeFromNibを呼び出す
            base.AwakeFromNib();
        }

        #endregion

    }
}
