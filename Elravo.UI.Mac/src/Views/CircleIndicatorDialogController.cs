/*
 * Window controller for the indicator dialog. It passes the window name CircleIndicatorDialog to
 * its base and makes the window background clear once the window has loaded.
 */
using AppKit;
using Foundation;
using Elravo.UI.Mac.Views.Base;

namespace Elravo.UI.Mac.Views
{
    [Register(nameof(CircleIndicatorDialogController))]
    public class CircleIndicatorDialogController : ElravoWindowControllerBase
	{
        public CircleIndicatorDialogController(ObjCRuntime.NativeHandle handle) : base(handle) { }
        #region Constructors

        [Export("initWithCoder:")]
        public CircleIndicatorDialogController(NSCoder coder) : base(coder) { }
		public CircleIndicatorDialogController() : base("CircleIndicatorDialog") { }

        #endregion

        #region Overrides

        /// <summary>
        /// This runs after loading, so Window is available. The Window property's cast throws
        /// InvalidCastException if the loaded window is not a CircleIndicatorDialog.
        /// </summary>
        public override void WindowDidLoad()
        {
            base.WindowDidLoad();

            //NSWindow設定
            //背景色を変えるだけ。
            Window.BackgroundColor = NSColor.Clear;
        }

        #endregion

        #region Properties

        public new CircleIndicatorDialog Window => (CircleIndicatorDialog)base.Window;

        #endregion
    }
}
