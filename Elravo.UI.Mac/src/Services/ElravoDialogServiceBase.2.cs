/*
 * Base for services that show a window app-modally. Show installs a modal dialog delegate on the
 * window, sets whether it is released when closed, remembers it, and runs it modally. Dismiss
 * closes the remembered window.
 */
using AppKit;
using MvvmCross.Platform.Core;

namespace Elravo.UI.Mac.Services
{
    public abstract class ElravoDialogServiceBase : MvxMainThreadDispatchingObject
    {
        #region Fields

        private NSWindow window;

        #endregion Fields

        #region Methods

        public void Show(NSWindow window, bool releasedWhenClosed = true)
        {
            // A null window is ignored, so no modal session starts.
            if (window == null)
            {
                return;
            }
            this.window = window;
            window.Delegate = new ElravoModalDialogDelegate(window);
            window.ReleasedWhenClosed = releasedWhenClosed;
            // Blocks until the modal session is stopped, which ElravoModalDialogDelegate does when
            // the window closes.
            NSApplication.SharedApplication.RunModalForWindow(window);
        }

        public void Dismiss()
        {
            if (this.window != null)
            {
                this.window.Close();
                this.window = null;
            }
        }

        #endregion Methods
    }
}
