// Missing from the first commit; written from its callers: the dialogs' window controllers (58 derive from it), ElravoWindowBase (WindowTitle) and ElravoModalDialogDelegate (WindowShouldClose through the window's delegate).
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Base
{
    /// <summary>
    /// Window controller of a dialog: loads the dialog's nib (the name given, e.g. "ScanSaveDialog"), shows the given
    /// content view controller in it under the given title, and is the window's delegate, so that a dialog can refuse
    /// to close (WindowShouldClose).
    /// </summary>
    public class ElravoWindowControllerBase : NSWindowController, INSWindowDelegate
    {
        private readonly ElravoViewControllerBase contentViewController;

        public ElravoWindowControllerBase(NativeHandle handle) : base(handle)
        {
        }

        [Export("initWithCoder:")]
        public ElravoWindowControllerBase(NSCoder coder) : base(coder)
        {
        }

        /// <summary>
        /// Loads the window from the nib of that name, without content view controller or title.
        /// </summary>
        public ElravoWindowControllerBase(string windowNibName) : base(windowNibName)
        {
        }

        /// <summary>
        /// Loads the window from the nib of that name and shows contentViewController in it under title.
        /// </summary>
        public ElravoWindowControllerBase(string windowNibName, ElravoViewControllerBase contentViewController, string title)
            : base(windowNibName)
        {
            this.contentViewController = contentViewController;
            WindowTitle = title;
        }

        /// <summary>
        /// The title that the dialog's window (ElravoWindowBase) takes when it is created.
        /// </summary>
        public string WindowTitle { get; }

        public override void WindowDidLoad()
        {
            base.WindowDidLoad();
            Window.Delegate = this;
            if (contentViewController != null)
            {
                Window.ContentViewController = contentViewController;
            }
        }

        /// <summary>
        /// Whether the window may close; a dialog that has to ask first overrides it.
        /// </summary>
        [Export("windowShouldClose:")]
        public virtual bool WindowShouldClose(NSObject sender)
        {
            return true;
        }
    }
}
