/*
 * Window delegate that ends the app-modal session when its dialog closes and then brings the
 * remaining visible windows to the front. If the dialog is not yet the application's modal window
 * at that point, it retries every 100 ms on the main thread until it is, and then stops the modal
 * loop.
 */
using AppKit;
using Foundation;
using System;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.Services
{
    public class ElravoModalDialogDelegate : NSWindowDelegate
    {
        #region Fields

        private readonly WeakReference<NSWindow> windowWeakReference;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Moving the dialog to another screen re-raises every visible window, the dialog included.
        /// </summary>
        public override void DidChangeScreen(NSNotification notification)
        {
            OrderWindws(null);
        }

        public ElravoModalDialogDelegate(NSWindow window)
        {
            // Held weakly so this delegate does not keep the window alive; once the window is
            // collected, StopModal does nothing.
            this.windowWeakReference = new WeakReference<NSWindow>(window);
        }

        public override void WillClose(NSNotification notification)
        {
            this.StopModal();
            OrderWindws(notification.Object as NSWindow);
        }

        /// <summary>
        /// Every visible window except closingWindow is made key and ordered front, in the order of
        /// NSApplication.Windows, so the last one in that list ends up as the key window.
        /// </summary>
        public static void OrderWindws(NSWindow closingWindow)
        {
            foreach (var window in NSApplication.SharedApplication.Windows)
            {
                if (window != closingWindow && window.IsVisible)
                {
                    window.MakeKeyAndOrderFront(null);
                }
            }
        }

        private void StopModal()
        {
            NSWindow window;
            if (this.windowWeakReference.TryGetTarget(out window))
            {
                if (NSApplication.SharedApplication.ModalWindow != window)
                {
                    // The retry has no count limit. It ends when the window becomes the modal
                    // window or is collected.
                    Task.Run(() =>
                    {
                        System.Threading.Thread.Sleep(100);
                        this.InvokeOnMainThread(this.StopModal);
                    });
                    return;
                }
                NSApplication.SharedApplication.StopModal();
            }
        }

        #endregion Methods
    }
}
