/*
 * Window controller for the "ScanDetailSettingDialog" window. Its constructors pass the window nib
 * name, and optionally a content view controller and title, to ElravoWindowControllerBase. The
 * Window property gives typed access to the window.
 */
using AppKit;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using ObjCRuntime;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using System;
using Foundation;


namespace Elravo.UI.Mac.Views
{
    [MvxContentPresentation]
    [Register ("ScanDetailSettingDialogController")]
    public class ScanDetailSettingDialogController : ElravoWindowControllerBase
    {
        public ScanDetailSettingDialogController (NativeHandle handle) : base(handle)
        {
        }

        [Export ("initWithCoder:")]
        public ScanDetailSettingDialogController (NSCoder coder) : base(coder)
        {
        }
        /// <summary>
        /// Loads the dialog window nib without giving a content view controller or title.
        /// </summary>
        public ScanDetailSettingDialogController() : base("ScanDetailSettingDialog") 
        {
        }

        public override void AwakeFromNib ()
        {
            base.AwakeFromNib ();
        }
        /// <summary>
        /// Passes the content view controller and window title on to the base class together with
        /// the window nib name.
        /// </summary>
        public ScanDetailSettingDialogController(ElravoViewControllerBase contentViewController, String title) : base("ScanDetailSettingDialog", contentViewController, title)
        {
        }

        /// <summary>
        /// The cast throws if the loaded window is not a ScanDetailSettingDialog.
        /// </summary>
        public new ScanDetailSettingDialog Window {
            get {
                return (ScanDetailSettingDialog)base.Window;
            }
        }
    }
}
